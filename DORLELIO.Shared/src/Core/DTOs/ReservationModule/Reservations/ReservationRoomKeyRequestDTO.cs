/*
 * Request data for a key card issued with a validity window for a door.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ReservationRoomKeyRequestDTO(string KeyCardId, DateTime CreatedAtUTC, DateTime ValidFrom, DateTime ValidUntil, string DoorName);
