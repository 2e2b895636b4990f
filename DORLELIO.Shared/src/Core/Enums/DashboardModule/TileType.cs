/*
 * Kinds of dashboard tile: nineteen members with implicit values 0–18 in declaration order.
 */
namespace DORLELIO.Shared.Core.Enums.DashboardModule;

public enum TileType
{
    ReservationInfo,
    ReservationTicker,
    ReportInfos,
    Calendar,
    OccupancyRates,
    Reviews,
    WeatherInfo,
    RegistrationForms,
    Payments,
    Rooms,
    OccupancyRooms,
    Offers,
    ExpiringOptions,
    DelayedInvoices,
    CustomerWishes,
    GuestBirthdays,
    Cancellations,
    Emails,
    KeyCard
}
