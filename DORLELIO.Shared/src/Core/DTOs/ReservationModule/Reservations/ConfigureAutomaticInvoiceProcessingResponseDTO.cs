/*
 * Empty response record with no properties, so it carries no result data.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ConfigureAutomaticInvoiceProcessingResponseDTO();
