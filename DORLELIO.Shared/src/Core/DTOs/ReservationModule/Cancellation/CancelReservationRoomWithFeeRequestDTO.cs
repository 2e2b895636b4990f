/*
 * Requests the cancellation of one reservation room with a fee, giving a reason and a UTC
 * cancellation time. Its Deconstruct returns only the room Id and the reason, leaving
 * CancellationDateUtc out.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation
{
    public class CancelReservationRoomWithFeeRequestDTO
    {
        public Guid ReservationRoomId { get; set; }

        public string CancellationReason { get; set; }

        public DateTime CancellationDateUtc { get; set; }

        public void Deconstruct(out Guid reservationRoomId, out string cancellationReason)
        {
            reservationRoomId = ReservationRoomId;
            cancellationReason = CancellationReason;
        }
    }
}
