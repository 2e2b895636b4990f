using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.Shared.DTOs.ReservationModule.Key;

/// <summary>
/// Represents the response of the copy keys for reservation rooms.
/// </summary>
/// <param name="Keys">The keys enabled to use.</param>
public record CopyKeyForReservationRoomResponseDTO(IEnumerable<ReservationRoomKeyDTO> Keys);
