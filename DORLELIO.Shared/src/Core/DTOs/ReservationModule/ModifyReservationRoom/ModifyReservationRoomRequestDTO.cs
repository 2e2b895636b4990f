/*
 * Request naming a reservation room by id together with the modification to apply to it.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class ModifyReservationRoomRequestDTO
    {
        public Guid ReservationRoomToBeModifiedId { get; set; }
        public ReservationRoomModification Modification { get; set; }
        public bool WithOutCancellation { get; set; }
    }
}
