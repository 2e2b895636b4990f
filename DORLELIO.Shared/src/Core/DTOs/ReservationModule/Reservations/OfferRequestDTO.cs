/*
 * Holds a single reservation room id as an immutable positional record.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record OfferRequestDTO(Guid ReservationRoomId);
