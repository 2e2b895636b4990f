/*
 * Wires the reservation module's client-side types into Microsoft's dependency injection
 * container, so a consumer that asks for one of these interfaces gets the matching proxy,
 * validator or overview service. Callers invoke AddReservationProxies once during startup, before
 * the service provider is built. Each proxy whose constructor appears here takes an IPMSApiClient,
 * and this method does not register one, so the container must already be able to resolve it.
 */
namespace DORLELIO.Shared.ReservationModule.Extensions
{
    using Microsoft.Extensions.DependencyInjection;
    using DORLELIO.Shared.ReservationModule.Interfaces;
    using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;
    using DORLELIO.Shared.ReservationModule.Interfaces.RegistrationForm;
    using DORLELIO.Shared.ReservationModule.Interfaces.RoomCategoryOccupancies;
    using DORLELIO.Shared.ReservationModule.Interfaces.RoomSearch;
    using DORLELIO.Shared.ReservationModule.Proxies.Reservations;
    using DORLELIO.Shared.ReservationModule.Proxies.RegistrationForm;
    using DORLELIO.Shared.ReservationModule.Proxies.RoomCategoryOccupancies;
    using DORLELIO.Shared.ReservationModule.Proxies.RoomSearch;
    using DORLELIO.Shared.ReservationModule.Services;

    /// <summary>
    /// Registers the reservation proxies, the validator and the overview service with a scoped
    /// lifetime. Every resolution within one scope therefore shares one instance.
    /// </summary>
    public static class IServiceCollectionExtensions
    {
        /// <summary>
        /// Returns the same collection it was given, so further registrations can be chained.
        /// AddScoped appends a descriptor rather than replacing one. Calling this method twice
        /// therefore leaves duplicate entries, and resolving a single service then yields the last
        /// registration added.
        /// </summary>
        public static IServiceCollection AddReservationProxies(this IServiceCollection services)
        {
            services.AddScoped<IReservationProxy, ReservationProxy>();
            services.AddScoped<IReservationInvoiceProxy, ReservationInvoiceProxy>();

            services.AddScoped<IRoomSearchProxy, RoomSearchProxy>();
            services.AddScoped<IReservationsViewProxy, ReservationsViewProxy>();
            services.AddScoped<IRoomCategoryOccupancyProxy, RoomCategoryOccupancyProxy>();
            services.AddScoped<IReservationRoomsProxy, ReservationRoomsProxy>();
            services.AddScoped<IReservationRoomsViewProxy, ReservationRoomsViewProxy>();
                        
            services.AddScoped<IRegistrationFormSettingsProxy, RegistrationFormSettingsProxy>();
            services.AddScoped<IRegistrationFormProcessesProxy, RegistrationFormProcessesProxy>();
            services.AddScoped<IRegistrationFormsProxy, RegistrationFormsProxy>();
                        
            services.AddScoped<IReservationInfoViewProxy, ReservationInfoViewProxy>();
            services.AddScoped<IReservationValidator, ReservationValidator>();
            services.AddScoped<IReservationOverviewService, ReservationOverviewService>();
            
            services.AddScoped<IReservationInfoProxy, ReservationInfoProxy>();
            services.AddScoped<IReservationRoomContactsProxy, ReservationRoomContactsProxy>();

            return services;
        }
    }
}
