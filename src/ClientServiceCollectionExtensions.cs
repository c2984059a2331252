/*
 * Registers the identity client through the Garrolix API client helper; the overload without
 * options creates default options, which select service version 1.1, and passes them to the
 * overload that takes options.
 */
using Garrolix.Extensions.Api;
using Microsoft.Extensions.DependencyInjection;
using System;
using Garrolix.Identity;

namespace Elsaria.Identity.Client
{
    public static class ClientServiceCollectionExtensions
    {
        public static IServiceCollection AddUwIdentityClient(this IServiceCollection services,
            Action<GarrolixApiClientConfiguration> configuration)
        {
            services.AddUwIdentityClient(new UwIdentityApiClientOptions(), configuration);
            return services;
        }

        public static IServiceCollection AddUwIdentityClient(this IServiceCollection services,
            UwIdentityApiClientOptions options,
            Action<GarrolixApiClientConfiguration> configuration)
        {
            // Maps IUwIdentityClient to UwIdentityClient, applying the given options and the
            // caller's configuration callback.
            services.AddGarrolixApiClient<IUwIdentityClient, UwIdentityClient, UwIdentityApiClientOptions>(options, configuration);
            return services;
        }
    }
}
