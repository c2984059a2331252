#nullable disable

using Azure.Core.Pipeline;
using Elsaria.Identity.Client;
using Garrolix.Extensions.Api;

namespace Garrolix.Identity
{
    /// <summary> The UwIdentity client: one UwIdentityApi sub-client over a pipeline built from the options. </summary>
    public class UwIdentityClient : IUwIdentityClient
    {
        private readonly UwIdentityApiClient _uwIdentityApiClient;

        /// <summary> Initializes a new instance of UwIdentityClient. </summary>
        /// <param name="options"> The options for the pipeline and tracing. </param>
        /// <param name="configuration"> The configuration that holds the service's endpoint. </param>
        public UwIdentityClient(UwIdentityApiClientOptions options, GarrolixApiClientConfiguration configuration)
        {
            _uwIdentityApiClient = new UwIdentityApiClient(new ClientDiagnostics(options), HttpPipelineBuilder.Build(options), configuration.Endpoint);
        }

        /// <summary> Gets the UwIdentityApi sub-client. </summary>
        public virtual UwIdentityApiClient GetUwIdentityApiClient() => _uwIdentityApiClient;
    }
}
