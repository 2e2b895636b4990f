/*
 * Registers the three cash desk proxies against their interfaces so they can be resolved through
 * dependency injection.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.CashDeskModule.Interfaces;
using DORLELIO.Shared.CashDeskModule.Proxies;

namespace DORLELIO.Shared.CashDeskModule.Extensions;
public static class IServiceCollectionExtensions
{
    /// <summary>
    /// Each proxy is scoped, so one instance is shared per scope, and returning the collection lets
    /// registrations be chained.
    /// </summary>
    public static IServiceCollection AddCashDeskProxies(this IServiceCollection services)
    {
        services.AddScoped<ICashDeskSettingsProxy, CashDeskSettingsProxy>();
        services.AddScoped<ICashDesksProxy, CashDesksProxy>();
        services.AddScoped<ILocalCashDeskCarrierProxy, LocalCashDeskCarrierProxy>();

        return services;
    }
}
