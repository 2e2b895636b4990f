/*
 * Holds reservation and reservation room ids, plus a room id that may be null.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record AssignRoomToReservationRoomRequestDTO(Guid ReservationId,Guid ReservationRoomId, Guid? RoomId);
