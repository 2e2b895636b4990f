/*
 * Reservation wizard progress in steps of ten: initial, pre-booked, booked.
 */
namespace DORLELIO.Shared.Core.Enums.ReservationModule.RoomSearch
{
    public enum ReservationWizardStatus
    {
        Init = 0,
        
        ReservationPreBooked = 10,

        ReservationBooked = 20

    }
}
