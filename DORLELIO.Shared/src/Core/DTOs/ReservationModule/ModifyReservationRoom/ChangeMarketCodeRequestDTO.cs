/*
 * Targets a whole reservation by Id, not one room, with a nullable market code Id.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ChangeMarketCodeRequestDTO
	(
		Guid ReservationId,
		Guid? MarketCodeId
);
