/*
 * Holds a single reservation id as an immutable positional record.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ManuallyGuaranteeBookingRequestDTO(Guid ReservationId);
