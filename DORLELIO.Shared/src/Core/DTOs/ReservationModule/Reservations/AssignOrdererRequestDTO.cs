/*
 * The orderer id is nullable, so a request may carry no orderer at all.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record AssignOrdererRequestDTO(Guid ReservationId, Guid? OrdererId);
