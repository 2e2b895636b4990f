/*
 * Registers the three dashboard proxy interfaces with their implementations as scoped services,
 * giving one instance per scope, and returns the collection so that calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.DashboardModule.Interfaces;
using DORLELIO.Shared.DashboardModule.Proxies;

namespace DORLELIO.Shared.DashboardModule.Extensions;

public static class IServiceCollectionExtensions
{
    public static IServiceCollection AddDashboardProxies(this IServiceCollection services)
    {
        services.AddScoped<IDashboardProxy, DashboardProxy>();
        services.AddScoped<IDashboardTileProxy, DashboardTileProxy>();
        services.AddScoped<IDashboardTileTemplateProxy, DashboardTileTemplateProxy>();
        return services;
    }
}
