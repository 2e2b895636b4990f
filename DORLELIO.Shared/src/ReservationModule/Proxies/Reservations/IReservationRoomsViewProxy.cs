/*
 * Read contract for reservation-room views on top of IEntityProxy. Queries select rooms by date
 * range, planning state, booking, status, expiring options and cancellation, and there are paged
 * guest lists. Most methods take an optional culture code.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations;
public interface IReservationRoomsViewProxy : IEntityProxy<ReservationRoomViewDTO>
{
    Task<List<ReservationRoomViewDTO>> GetForDateRangeAsync(DateOnly start, DateOnly end, string cultureCode = default);

    /// <summary>
    /// Same range as GetForDateRangeAsync, limited to rooms that can be planned.
    /// </summary>
    Task<List<ReservationRoomViewDTO>> GetPlannableForDateRangeAsync(DateOnly start, DateOnly end, string cultureCode = default);

    /// <summary>
    /// loadUnassignedRooms is false by default, so callers must ask for rooms without an assigned
    /// room.
    /// </summary>
    Task<List<ReservationRoomViewDTO>> GetBookedReservationRooms(bool loadUnassignedRooms = false, string cultureCode = default);

    Task<List<ReservationRoomViewDTO>> GetReservationRoomsWithStatus(ReservationRoomStatus status, string cultureCode = default);

    /// <summary>
    /// Filters by status and one date; the next method matches that date against the arrival date
    /// instead.
    /// </summary>
    Task<List<ReservationRoomViewDTO>> GetReservationRoomsWithStatusByDate(ReservationRoomStatus status, DateOnly date, string cultureCode = default);

    Task<List<ReservationRoomViewDTO>> GetReservationRoomsWithStatusByArrivalDate(ReservationRoomStatus status, DateOnly date, string cultureCode = default);

    Task<List<ReservationRoomViewDTO>> GetReservationExpiringOptionsAsync(DateOnly date);

    /// <summary>
    /// A null date leaves the date filter open, while GetAllCancelledReservations takes no date at
    /// all.
    /// </summary>
    Task<List<ReservationRoomViewDTO>> GetCancelledReservationsAsync(DateOnly? date = default, bool loadUnassignedRooms = false);
    Task<List<ReservationRoomViewDTO>> GetAllCancelledReservations(bool loadUnassignedRooms = false);

    /// <summary>
    /// Per-room counterparts of the reservation proxy's guest lists, with the same skip, take and
    /// loadReferences parameters.
    /// </summary>
    Task<List<ReservationRoomViewDTO>> GetForArrivingGuests(
        int? skip = default,
        int? take = default,
        bool loadReferences = false,
        string cultureCode = default);

    Task<List<ReservationRoomViewDTO>> GetForLeavingGuests(
        int? skip = default,
        int? take = default,
        bool loadReferences = false,
        string cultureCode = default);

    Task<List<ReservationRoomViewDTO>> GetForGuestsInHouse(
       int? skip = default,
       int? take = default,
       bool loadReferences = false,
       string cultureCode = default);
}
