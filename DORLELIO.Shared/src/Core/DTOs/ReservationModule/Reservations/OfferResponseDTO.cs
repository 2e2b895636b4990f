/*
 * Record with no fields; value equality makes every instance equal to every other.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record OfferResponseDTO;
