/*
 * Has the same shape as the assign-room response: the room statuses after the change.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ChangeMarketCodeResponseDTO
	(List<CurrentReservationRoomStatusResponseDTO> ReservationRoomStatusesAfterChange);
