/*
 * Declares a record with no members, so this response carries no data.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record AdjustStayingResponseDTO;
