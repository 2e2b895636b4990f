/*
 * Offers two alternative registrations of the key services, all scoped. The cloud set adds
 * IKeyProxy and binds IKeyService to CloudKeyService, while the offline set leaves out IKeyProxy
 * and binds IKeyService to OfflineKeyService. Both sets share the settings, local carrier and
 * reservation registrations.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.KeyModule.Interfaces;
using DORLELIO.Shared.KeyModule.Proxies;

namespace DORLELIO.Shared.KeyModule.Extensions
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddKeyServiceForCloudUsage(this IServiceCollection services)
        {
            services.AddScoped<IKeyProviderSettingsProxy, KeyProviderSettingsProxy>();
            services.AddScoped<ILocalCarrierKeyProxy, LocalCarrierKeyProxy>();
            services.AddScoped<IKeyProxy, KeyProxy>();
            services.AddScoped<IKeyService, CloudKeyService>();
            services.AddScoped<IReservationKeyService, ReservationKeyService>();
            return services;
        }

        /// <summary>
        /// Call only one of the two methods; if both run, the later IKeyService registration is the
        /// one a single resolution returns.
        /// </summary>
        public static IServiceCollection AddKeyServiceForOfflineUsage(this IServiceCollection services)
        {
            services.AddScoped<IKeyProviderSettingsProxy, KeyProviderSettingsProxy>();
            services.AddScoped<ILocalCarrierKeyProxy, LocalCarrierKeyProxy>();
            services.AddScoped<IKeyService, OfflineKeyService>();
            services.AddScoped<IReservationKeyService, ReservationKeyService>();
            return services;
        }
    }
}
