/*
 * Pairs a reservation room id with a free-text message string, both set through the positional
 * constructor.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record PutOnWaitingListRequestDTO(Guid ReservationRoomId, string Message);
