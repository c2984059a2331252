using System;
using Azure.Core;

namespace Elsaria.Identity.Client
{
    /// <summary> Client options for UwIdentityApiClient. </summary>
    public class UwIdentityApiClientOptions : ClientOptions
    {
        /// <summary>
        /// This is the default for the constructor below; a new enum member needs a matching case
        /// in the switch.
        /// </summary>
        private const ServiceVersion LatestVersion = ServiceVersion.V1_1;

        /// <summary> The version of the service to use. </summary>
        public enum ServiceVersion
        {
            /// <summary> Service version "1.1". </summary>
            V1_1 = 1
        }

        /// <summary>
        /// Holds the version as its wire string, e.g. V1_1 becomes "1.1".
        /// </summary>
        internal string Version { get; }

        /// <summary> Initializes new instance of UwIdentityApiClientOptions. </summary>
        /// <param name="version"> The version of the service to use. </param>
        public UwIdentityApiClientOptions(ServiceVersion version = LatestVersion)
        {
            // Any value outside the enum, such as (ServiceVersion)2, throws NotSupportedException
            // when the options are built, before any request is sent.
            Version = version switch
            {
                ServiceVersion.V1_1 => "1.1",
                _ => throw new NotSupportedException()
            };
        }
    }
}
