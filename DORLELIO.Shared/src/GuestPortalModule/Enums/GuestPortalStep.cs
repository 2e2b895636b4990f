/*
 * Enumerates six guest portal steps, from the current reservation to the reservation info.
 */
namespace DORLELIO.Shared.GuestPortalModule.Enums;

public enum GuestPortalStep
{
    CurrentReservation,
    ReservationDetails,
    BookedServices,
    InvoicesView,
    GuestsInfo,
    ReservationInfo
}
