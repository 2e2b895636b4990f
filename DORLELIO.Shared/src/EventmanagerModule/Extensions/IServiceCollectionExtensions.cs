/*
 * Registers the seven event manager proxies with a scoped lifetime, so each scope resolves its own
 * instance of each one.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.EventmanagerModule.Interfaces;
using DORLELIO.Shared.EventmanagerModule.Proxies;

namespace DORLELIO.Shared.EventmanagerModule.Extensions
{
  public static class IServiceCollectionExtensions
  {
    public static IServiceCollection AddEventmanagerProxies(this IServiceCollection services)
    {
      services.AddScoped<IEventTypProxy, EventTypProxy>();
      services.AddScoped<ISeatingArrangementProxy, SeatingArrangementProxy>();
      services.AddScoped<IRentalDurationProxy, RentalDurationProxy>();
      services.AddScoped<IVenueProxy, VenueProxy>();
      services.AddScoped<IEventPackageProxy, EventPackageProxy>();
      services.AddScoped<IEventPriceListProxy, EventPricelistProxy>();
      // This proxy's constructor takes only the API client, so the container fills that single
      // parameter and injects no logger.
      services.AddScoped<IEventPricelistGeneratorProxy, EventPricelistGeneratorProxy>();
      return services;
    }
  }
}
