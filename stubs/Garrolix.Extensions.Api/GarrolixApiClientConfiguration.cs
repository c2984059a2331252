// Stand-in for the maker's Garrolix.Extensions.Api package, which can't be had here: only what
// this library calls.
using System;

namespace Garrolix.Extensions.Api
{
    /// <summary> What a caller configures for an API client. </summary>
    public class GarrolixApiClientConfiguration
    {
        /// <summary> The service's base address. </summary>
        public Uri Endpoint { get; set; }
    }
}
