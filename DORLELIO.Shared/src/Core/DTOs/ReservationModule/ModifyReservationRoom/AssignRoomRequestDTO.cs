/*
 * Pairs a reservation room Id with a room Id that may be null.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record AssignRoomRequestDTO
	(
		Guid ReservationRoomId,	
		Guid? RoomId
	);
