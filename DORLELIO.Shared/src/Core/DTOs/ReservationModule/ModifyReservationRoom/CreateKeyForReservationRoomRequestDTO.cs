/*
 * Request record whose single Guid identifies the reservation room for key creation.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record CreateKeyForReservationRoomRequestDTO(Guid ReservationRoomId);
