/*
 * Empty response record with no fields; any two instances are equal.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

public record CreateKeyForReservationRoomResponseDTO();
