// Stand-in for the maker's Garrolix.Extensions.Api package, which can't be had here: only what
// this library calls.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Garrolix.Extensions.Api
{
    /// <summary> Registers API clients in a service collection. </summary>
    public static class GarrolixServiceCollectionExtensions
    {
        /// <summary>
        /// Runs <paramref name="configuration"/> on a new configuration and registers
        /// <typeparamref name="TInterface"/> as a singleton made from
        /// <typeparamref name="TImplementation"/> with the options and that configuration.
        /// </summary>
        public static IServiceCollection AddGarrolixApiClient<TInterface, TImplementation, TOptions>(this IServiceCollection services,
            TOptions options,
            Action<GarrolixApiClientConfiguration> configuration)
            where TInterface : class
            where TImplementation : class, TInterface
        {
            var clientConfiguration = new GarrolixApiClientConfiguration();
            configuration(clientConfiguration);
            return services.AddSingleton<TInterface>(provider =>
                ActivatorUtilities.CreateInstance<TImplementation>(provider, options, clientConfiguration));
        }
    }
}
