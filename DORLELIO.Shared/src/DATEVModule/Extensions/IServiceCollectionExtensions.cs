/*
 * Registers the DATEV proxies for dependency injection, mapping each of the five interfaces to its
 * implementation with a scoped lifetime.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.Core.DATEVModule.Interfaces;
using DORLELIO.Shared.Core.DATEVModule.Proxies;
using DORLELIO.Shared.DATEVModule.Interfaces;
using DORLELIO.Shared.DATEVModule.Proxies;

namespace DORLELIO.Shared.DATEVModule.Extensions;

public static class IServiceCollectionExtensions
{
  /// <summary>
  /// Scoped means one instance per scope. The same collection is returned so the call can be
  /// chained with other registrations.
  /// </summary>
  public static IServiceCollection AddDatevAuthProxies(this IServiceCollection services)
  {
    services.AddScoped<IDatevAuthProxy, DatevAuthProxy>();
    services.AddScoped<IDatevAccountingNumbersProxy, DatevAccountingNumbersProxy>();
    services.AddScoped<IMissingAccountingNumbersProxy, MissingAccountingNumbersProxy>();
    services.AddScoped<IDatevPersonAccountingNumbersProxy, DatevPersonAccountingNumbersProxy>();
    services.AddScoped<IDatevBulkExportProxy, DatevBulkExportProxy>();
    return services;
  }
}
