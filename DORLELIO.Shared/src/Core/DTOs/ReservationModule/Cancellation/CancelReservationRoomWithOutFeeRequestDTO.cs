/*
 * Requests the cancellation of one reservation room without a fee, giving a reason. Deconstruct
 * lets callers unpack it as (roomId, reason) in one assignment.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation
{
    public class CancelReservationRoomWithOutFeeRequestDTO
    {
        public Guid ReservationRoomId { get; set; }

        public string CancellationReason { get; set; }

        public void Deconstruct(out Guid reservationRoomId, out string cancellationReason)
        {
            reservationRoomId = ReservationRoomId;
            cancellationReason = CancellationReason;
        }
    }
}
