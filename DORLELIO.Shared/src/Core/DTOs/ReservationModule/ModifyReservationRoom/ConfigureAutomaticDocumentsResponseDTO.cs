/*
 * Empty response record with no fields; all instances compare equal by value.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record ConfigureAutomaticDocumentsResponseDTO();
