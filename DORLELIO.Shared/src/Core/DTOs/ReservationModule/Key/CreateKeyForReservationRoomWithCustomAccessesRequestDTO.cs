/*
 * Same shape as the invoice-item key request, but it carries explicit key accesses instead of
 * invoice items.
 */
using DORLELIO.Shared.Core.DTOs.KeyModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Key;

/// <summary>
/// Omitted CountOfKeys and Join default to 1 and false.
/// </summary>
public record CreateKeyForReservationRoomWithCustomAccessesRequestDTO(
  Guid ReservationRoomId,
  Guid RoomId,
  DateOnly ArrivalDate,
  DateOnly DepartureDate,
  TimeSpan? DepartureTime,
  Guid? EncoderId,
  IEnumerable<KeyAccessDTO> Accesses,
  int CountOfKeys = 1,
  bool Join = false
);
