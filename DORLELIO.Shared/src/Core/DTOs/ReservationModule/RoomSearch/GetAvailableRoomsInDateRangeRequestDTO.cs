/*
 * Holds a Start–End date range, a category id and an optional reservation-room id that defaults to
 * null.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public record GetAvailableRoomsInDateRangeRequestDTO(DateOnly Start, DateOnly End, Guid CategoryId, Guid? ReservationRoomId = null);
