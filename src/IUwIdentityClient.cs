#nullable disable

using Elsaria.Identity.Client;

namespace Garrolix.Identity
{
    /// <summary> The UwIdentity client that the service collection registers. </summary>
    public interface IUwIdentityClient
    {
        /// <summary> Gets the UwIdentityApi sub-client. </summary>
        UwIdentityApiClient GetUwIdentityApiClient();
    }
}
