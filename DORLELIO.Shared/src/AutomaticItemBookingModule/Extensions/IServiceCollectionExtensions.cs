/*
 * Registers both automatic item booking proxies with the DI container as scoped, so one instance
 * is shared within each scope, and returns the collection so calls can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.AutomaticItemBooking.Interfaces.AutomaticItemBookingRule;

using DORLELIO.Shared.AutomaticItemBooking.Proxies.AutomaticItemBookingRule;

namespace DORLELIO.Shared.AutomaticItemBookingModule.Extensions;

public static class IServiceCollectionExtensions
{
    public static IServiceCollection AddAutomaticItemBookingProxies(this IServiceCollection services)
    {
        services.AddScoped<IAutomaticItemBookingProxy, AutomaticItemBookingProxy>();
        services.AddScoped<IChargeGroupProxy, ChargeGroupProxy>();

        return services;
    }
}
