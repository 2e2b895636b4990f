/*
 * Empty record whose only information is its type; instances hold no values.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record PutOnWaitingListResponseDTO;
