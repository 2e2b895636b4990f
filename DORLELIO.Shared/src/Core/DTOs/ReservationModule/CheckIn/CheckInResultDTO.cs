/*
 * Reports the outcome of one room check-in: the reservation room Id, the room, a success flag and
 * an error message.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.CheckIn
{
    public class CheckInResultDTO
    {
        public Guid ReservationRoomId { get; set; }

        public RoomDTO Room { get; set; }

        public bool Success { get; set; }

        public string ErrorMessage { get; set; }
    }
}
