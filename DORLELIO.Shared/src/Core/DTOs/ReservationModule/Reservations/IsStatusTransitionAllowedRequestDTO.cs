/*
 * Immutable positional record carrying a reservation id, one of its room ids and a
 * ReservationRoomStatus value.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record IsStatusTransitionAllowedRequestDTO(Guid ReservationId, Guid ReservationRoomId,
    ReservationRoomStatus ReservationRoomStatus);
