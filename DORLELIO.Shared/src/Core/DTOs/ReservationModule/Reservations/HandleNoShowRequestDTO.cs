/*
 * Request naming one reservation room, by its id, for no-show handling.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record HandleNoShowRequestDTO(Guid ReservationRoomId);
