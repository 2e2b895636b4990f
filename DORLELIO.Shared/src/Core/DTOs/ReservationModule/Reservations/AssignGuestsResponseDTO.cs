/*
 * An empty record, so any two instances of it compare equal.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record AssignGuestsResponseDTO;
