/*
 * Looks up the status recorded for one reservation room in a collection of status responses.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public static class CurrentReservationRoomStatusResponseDTOExtensions
    {
        public static ReservationRoomStatus? GetNewStatusForReservationRoom(
        this IEnumerable<CurrentReservationRoomStatusResponseDTO> objects,
            Guid reservationRoomId
        )
        {
            // SingleOrDefault throws if two entries share the id; with no match, the
            // null-conditional returns null instead of a status.
            return objects.SingleOrDefault(x => x.ReservationRoomId == reservationRoomId)?.ReservationRoomStatus;
        }
    }
}
