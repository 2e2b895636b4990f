/*
 * Request naming a reservation room to delete, with flags for how the deletion is carried out.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class DeleteReservationRoomRequestDTO
    {
        public Guid ReservationRoomId { get; set; }
        /// <summary>
        /// Nullable but initialized to false, so it is null only when set so explicitly.
        /// </summary>
        public bool? ForceBySwitchingStatus { get; set; } = false;
        public bool DeleteReservationWhenAllReservationRoomsDeleted { get; set; }
        public bool RemoveFromDatabase { get; set; }
    }
}
