namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyon odasının dosyalarını günceller cevabı
/// </summary>
public record ChangeReservationRoomFilesResponseDTO;
