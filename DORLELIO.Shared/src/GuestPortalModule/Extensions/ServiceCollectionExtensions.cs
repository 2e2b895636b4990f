/*
 * Registers the guest portal reservation proxy with dependency injection as scoped, so each scope
 * shares one instance. It returns the same collection so registrations can be chained.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.GuestPortalModule.Interfaces;
using DORLELIO.Shared.GuestPortalModule.Proxies;

namespace DORLELIO.Shared.GuestPortalModule.Extensions;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddGuestPortalProxies(this IServiceCollection services)
    {
        services.AddScoped<IGuestPortalReservationProxy, GuestPortalReservationProxy>();
        return services;
    }
}
