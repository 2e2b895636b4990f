/*
 * Pairs one reservation room id with a sequence of room key records.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record AssignKeyRequestDTO(
    Guid ReservationRoomId,
    IEnumerable<ReservationRoomKeyDTO> Keys
);
