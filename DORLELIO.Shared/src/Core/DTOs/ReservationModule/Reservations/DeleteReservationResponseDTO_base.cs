namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

/// <summary>
/// Das ist der Response für das Löschen einer Reservierung
/// </summary>
public record DeleteReservationResponseDTO();

/// <summary>
/// Report is nullable, so callers must handle a missing receipt.
/// </summary>
public class GenerateReceiptForReservationRoomResponseDTO {
    public byte[]? Report { get; set; }

}
