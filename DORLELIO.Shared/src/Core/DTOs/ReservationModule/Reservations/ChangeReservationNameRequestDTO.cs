/*
 * Pairs a reservation identifier with a name that the type allows to be null.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ChangeReservationNameRequestDTO(Guid ReservationId, string? ReservationName);
