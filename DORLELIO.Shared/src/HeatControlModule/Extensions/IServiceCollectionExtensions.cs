/*
 * Registers the six heat-control HTTP proxies with the dependency-injection container, each mapped
 * from its interface to its concrete proxy with scoped lifetime. One instance is shared within a
 * scope, and a new one is made for each scope. The proxy classes are internal, so callers in other
 * assemblies can reach them only through these interface registrations.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.HeatControlModule.Interfaces.Gateways;
using DORLELIO.Shared.HeatControlModule.Interfaces.HeatingProfiles;
using DORLELIO.Shared.HeatControlModule.Interfaces.MasterData;
using DORLELIO.Shared.HeatControlModule.Interfaces.RoomTypes;
using DORLELIO.Shared.HeatControlModule.Interfaces.Temperatures;
using DORLELIO.Shared.HeatControlModule.Interfaces.Thermostats;
using DORLELIO.Shared.HeatControlModule.Proxies.Gateways;
using DORLELIO.Shared.HeatControlModule.Proxies.HeatingProfiles;
using DORLELIO.Shared.HeatControlModule.Proxies.MasterData;
using DORLELIO.Shared.HeatControlModule.Proxies.RoomTypes;
using DORLELIO.Shared.HeatControlModule.Proxies.Temperatures;
using DORLELIO.Shared.HeatControlModule.Proxies.Thermostats;

namespace DORLELIO.Shared.HeatControlModule.Extensions
{
    public static class IServiceCollectionExtensions
    {
        public static IServiceCollection AddHeatControlProxies(this IServiceCollection services)
        {
            services.AddScoped<IMasterDataProxy, MasterDataProxy>();
            services.AddScoped<IThermostatProxy, ThermostatProxy>();
            services.AddScoped<IRoomTypeProxy, RoomTypeProxy>();
            services.AddScoped<IGatewayProxy, GatewayProxy>();
            services.AddScoped<ITemperatureProxy, TemperatureProxy>();
            services.AddScoped<IHeatingProfilesProxy, HeatingProfilesProxy>();
            // Returning the same collection lets calls be chained.
            return services;
        }
    }
}
