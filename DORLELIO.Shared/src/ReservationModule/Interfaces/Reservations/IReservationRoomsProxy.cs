/*
 * Extends the generic entity proxy for reservation rooms with one date-range query that takes
 * DateOnly bounds and an optional culture code.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

public interface IReservationRoomsProxy : IEntityProxy<ReservationRoomDTO>
{
    Task<List<ReservationRoomDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string? cultureCode = null);
}
