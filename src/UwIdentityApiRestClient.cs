#nullable disable

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Azure;
using Azure.Core;
using Azure.Core.Pipeline;

namespace Elsaria.Identity.Client
{
    /// <summary> Sends the UwIdentityApi requests and reads their responses. </summary>
    internal class UwIdentityApiRestClient
    {
        private readonly HttpPipeline _pipeline;
        private readonly Uri _endpoint;

        /// <summary> The ClientDiagnostics is used to provide tracing support for the client library. </summary>
        internal ClientDiagnostics ClientDiagnostics { get; }

        /// <summary> Initializes a new instance of UwIdentityApiRestClient. </summary>
        /// <param name="clientDiagnostics"> The handler for diagnostic messaging in the client. </param>
        /// <param name="pipeline"> The HTTP pipeline for sending and receiving REST requests and responses. </param>
        /// <param name="endpoint"> The `apiUrl` endpoint. </param>
        public UwIdentityApiRestClient(ClientDiagnostics clientDiagnostics, HttpPipeline pipeline, Uri endpoint = null)
        {
            ClientDiagnostics = clientDiagnostics;
            _pipeline = pipeline;
            _endpoint = endpoint;
        }

        /// <summary> Search for a person by their email address. </summary>
        public async Task<Response<IReadOnlyList<ADProvisioningPerson>>> SearchByEmailAsync(string q = null, string apiVersion = null, CancellationToken cancellationToken = default)
            => await GetAsync(true, "/search/email", null, apiVersion, cancellationToken, ("q", q)).ConfigureAwait(false);

        /// <summary> Search for a person by their email address. </summary>
        public Response<IReadOnlyList<ADProvisioningPerson>> SearchByEmail(string q = null, string apiVersion = null, CancellationToken cancellationToken = default)
            => GetAsync(false, "/search/email", null, apiVersion, cancellationToken, ("q", q)).GetAwaiter().GetResult();

        /// <summary> Search for a person by their given name and surname. </summary>
        public async Task<Response<IReadOnlyList<ADProvisioningPerson>>> SearchByNameAsync(string f = null, string l = null, string apiVersion = null, CancellationToken cancellationToken = default)
            => await GetAsync(true, "/search/name", null, apiVersion, cancellationToken, ("f", f), ("l", l)).ConfigureAwait(false);

        /// <summary> Search for a person by their given name and surname. </summary>
        public Response<IReadOnlyList<ADProvisioningPerson>> SearchByName(string f = null, string l = null, string apiVersion = null, CancellationToken cancellationToken = default)
            => GetAsync(false, "/search/name", null, apiVersion, cancellationToken, ("f", f), ("l", l)).GetAwaiter().GetResult();

        /// <summary> Get a person by NetID. </summary>
        /// <exception cref="ArgumentNullException"> <paramref name="netid"/> is null. </exception>
        public async Task<Response<IReadOnlyList<ADProvisioningPerson>>> GetByNetIDAsync(string netid, string apiVersion = null, CancellationToken cancellationToken = default)
            => await GetAsync(true, "/netid/", netid ?? throw new ArgumentNullException(nameof(netid)), apiVersion, cancellationToken).ConfigureAwait(false);

        /// <summary> Get a person by NetID. </summary>
        /// <exception cref="ArgumentNullException"> <paramref name="netid"/> is null. </exception>
        public Response<IReadOnlyList<ADProvisioningPerson>> GetByNetID(string netid, string apiVersion = null, CancellationToken cancellationToken = default)
            => GetAsync(false, "/netid/", netid ?? throw new ArgumentNullException(nameof(netid)), apiVersion, cancellationToken).GetAwaiter().GetResult();

        /// <summary> Get a person by PVI. </summary>
        /// <exception cref="ArgumentNullException"> <paramref name="pvi"/> is null. </exception>
        public async Task<Response<IReadOnlyList<ADProvisioningPerson>>> GetByPVIAsync(string pvi, string apiVersion = null, CancellationToken cancellationToken = default)
            => await GetAsync(true, "/pvi/", pvi ?? throw new ArgumentNullException(nameof(pvi)), apiVersion, cancellationToken).ConfigureAwait(false);

        /// <summary> Get a person by PVI. </summary>
        /// <exception cref="ArgumentNullException"> <paramref name="pvi"/> is null. </exception>
        public Response<IReadOnlyList<ADProvisioningPerson>> GetByPVI(string pvi, string apiVersion = null, CancellationToken cancellationToken = default)
            => GetAsync(false, "/pvi/", pvi ?? throw new ArgumentNullException(nameof(pvi)), apiVersion, cancellationToken).GetAwaiter().GetResult();

        /// <summary> Get a person by employee ID. </summary>
        /// <exception cref="ArgumentNullException"> <paramref name="emplid"/> is null. </exception>
        public async Task<Response<IReadOnlyList<ADProvisioningPerson>>> GetByEmplIDAsync(string emplid, string apiVersion = null, CancellationToken cancellationToken = default)
            => await GetAsync(true, "/emplid/", emplid ?? throw new ArgumentNullException(nameof(emplid)), apiVersion, cancellationToken).ConfigureAwait(false);

        /// <summary> Get a person by employee ID. </summary>
        /// <exception cref="ArgumentNullException"> <paramref name="emplid"/> is null. </exception>
        public Response<IReadOnlyList<ADProvisioningPerson>> GetByEmplID(string emplid, string apiVersion = null, CancellationToken cancellationToken = default)
            => GetAsync(false, "/emplid/", emplid ?? throw new ArgumentNullException(nameof(emplid)), apiVersion, cancellationToken).GetAwaiter().GetResult();

        /// <summary>
        /// Sends a GET to the endpoint plus <paramref name="path"/>, then <paramref name="id"/> escaped where given,
        /// with each query value that is not null, and reads the JSON array of a 200 answer.
        /// With <paramref name="async"/> false the pipeline is called synchronously, so the task is already complete.
        /// </summary>
        /// <exception cref="RequestFailedException"> The service answered with any status but 200. </exception>
        private async ValueTask<Response<IReadOnlyList<ADProvisioningPerson>>> GetAsync(bool async, string path, string id, string apiVersion, CancellationToken cancellationToken, params (string Name, string Value)[] query)
        {
            using HttpMessage message = _pipeline.CreateMessage();
            Request request = message.Request;
            request.Method = RequestMethod.Get;
            var uri = new RequestUriBuilder();
            uri.Reset(_endpoint);
            uri.AppendPath(path, false);
            if (id != null)
            {
                uri.AppendPath(id, true);
            }
            foreach (var (name, value) in query)
            {
                if (value != null)
                {
                    uri.AppendQuery(name, value, true);
                }
            }
            if (apiVersion != null)
            {
                uri.AppendQuery("api-version", apiVersion, true);
            }
            request.Uri = uri;
            request.Headers.Add("Accept", "application/json");
            if (async)
            {
                await _pipeline.SendAsync(message, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                _pipeline.Send(message, cancellationToken);
            }
            if (message.Response.Status != 200)
            {
                throw new RequestFailedException(message.Response);
            }
            using JsonDocument document = async
                ? await JsonDocument.ParseAsync(message.Response.ContentStream, default, cancellationToken).ConfigureAwait(false)
                : JsonDocument.Parse(message.Response.ContentStream);
            var people = new List<ADProvisioningPerson>();
            foreach (JsonElement item in document.RootElement.EnumerateArray())
            {
                people.Add(ADProvisioningPerson.DeserializeADProvisioningPerson(item));
            }
            return Response.FromValue<IReadOnlyList<ADProvisioningPerson>>(people, message.Response);
        }
    }
}
