/*
 * Empty response record; it has no properties to carry or compare.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ManuallySendMessageResponseDTO();
