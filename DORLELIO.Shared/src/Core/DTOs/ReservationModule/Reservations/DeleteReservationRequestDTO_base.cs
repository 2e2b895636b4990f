using System;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

/// <summary>
/// Das ist ein Request zum Löschen einer Reservierung
/// </summary>
public record DeleteReservationRequestDTO(Guid ReservationId, bool? ForceBySwitchingStatus = false);

/// <summary>
/// Receipts are requested for one reservation room, not a whole reservation.
/// </summary>
public class GenerateReceiptForReservationRoomRequestDTO {
    public Guid ReservationRoomId { get; set; }
}
