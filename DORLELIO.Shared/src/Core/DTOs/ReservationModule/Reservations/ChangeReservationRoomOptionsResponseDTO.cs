/*
 * Declares an empty record, so this reply carries no fields.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ChangeReservationRoomOptionsResponseDTO();
