/*
 * Pairs a yes/no flag with a message string; as a record, two instances are equal when both values
 * match.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record IsStatusTransitionAllowedResponseDTO(bool IsAllowed, string Message);
