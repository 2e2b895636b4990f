/*
 * Registers each of the four cash journal proxies against its interface with scoped lifetime, so
 * all consumers within one DI scope share one proxy instance. It returns the same collection so
 * that further registrations can be chained onto the call.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;
using DORLELIO.Shared.CashJournalModule.Proxies;

namespace DORLELIO.Shared.CashJournalModule.Extensions;

/// <summary>
/// IServiceCollectionExtensions
/// </summary>
public static class IServiceCollectionExtensions
{
    /// <summary>
    /// AddCashJournalProxies
    /// </summary>
    public static IServiceCollection AddCashJournalProxies(this IServiceCollection services)
    {
        // A new scope creates new proxy instances, and a second registration of the same interface
        // would be resolved in place of this one.
        services.AddScoped<ICashJournalProxy, CashJournalProxy>();
        services.AddScoped<ICashJournalItemProxy, CashJournalItemProxy>();
        services.AddScoped<ICashJournalSessionProxy, CashJournalSessionProxy>();
        services.AddScoped<ICashJournalUnitProxy, CashJournalUnitProxy>();
        return services;
    }
}
