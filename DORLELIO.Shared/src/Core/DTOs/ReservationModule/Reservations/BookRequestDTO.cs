/*
 * Carries a single reservation room identifier as an immutable positional record.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record BookRequestDTO(Guid ReservationRoomId);
