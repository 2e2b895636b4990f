/*
 * Wraps the list of reservation room statuses taken after the change.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record AssignRoomResponseDTO
	(
		List<CurrentReservationRoomStatusResponseDTO> ReservationRoomStatusesAfterChange
	);
