/*
 * Bundles a reserved room's identifiers, numbers, key data and a URL.
 */
using DORLELIO.Shared.Core.DTOs.KeyModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public record ReservationKeyInfoResponseDTO(
    Guid ReservationRoomId,
    Guid ReservationId,
    int  ReservationNumber,
    string RoomNr,
    KeyRoomDTO KeyRoomDTO,
    string Url
    );
