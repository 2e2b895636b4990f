/*
 * Response wrapping a single reservation DTO for a reservation-room deletion.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class DeleteReservationRoomResponseDTO
    {
        public ReservationDTO Reservation { get; set; }
    }
}
