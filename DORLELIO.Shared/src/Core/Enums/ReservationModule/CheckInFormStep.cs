/*
 * Check-in form steps, with SelectReservation = 0 and SelectRoom = 1.
 */
namespace DORLELIO.Shared.Core.Enums.ReservationModule;

public enum CheckInFormStep
{
    SelectReservation = 0,
    SelectRoom = 1,
}
