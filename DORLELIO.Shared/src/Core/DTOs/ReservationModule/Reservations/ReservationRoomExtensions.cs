/*
 * Narrows reservation rooms to those whose status reduces availability; the count and room-id
 * helpers both run this filter first.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
public static class ReservationRoomExtensions
{
    public static IEnumerable<ReservationRoomDTO> GetAvailabilityReducingReservationRooms(this IEnumerable<ReservationRoomDTO> reservationRooms) =>
        reservationRooms.Where(x => x.ReservationRoomStatus.ReducesAvailability()) ?? Enumerable.Empty<ReservationRoomDTO>();

    public static int GetCountOfAvailabilityReducingReservationRooms(this IEnumerable<ReservationRoomDTO> reservationRooms) =>
        reservationRooms.GetAvailabilityReducingReservationRooms().Count();

    /// <summary>
    /// Rooms without a room id are skipped and repeats are dropped, so qualifying rooms on A, A and
    /// none yield only A.
    /// </summary>
    public static IEnumerable<Guid> GetNotAvailableRoomIds(this IEnumerable<ReservationRoomDTO> reservationRooms) => reservationRooms.GetAvailabilityReducingReservationRooms().Where(x => x.RoomId.HasValue).Select(x => x.RoomId!.GetValueOrDefault()).Distinct();
}
