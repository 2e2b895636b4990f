/*
 * Declares one query that returns reservation room contacts for a given DateOnly date.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

public interface IReservationRoomContactsProxy
{
    Task<List<ReservationRoomContactDTO>> GetBirthdaysByDateAsync(DateOnly date);
}
