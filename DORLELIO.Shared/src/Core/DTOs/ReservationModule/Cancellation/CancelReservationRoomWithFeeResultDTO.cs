/*
 * Result type for a room cancellation with a fee; it carries no data.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation
{
    public class CancelReservationRoomWithFeeResultDTO
    {
    }
}
