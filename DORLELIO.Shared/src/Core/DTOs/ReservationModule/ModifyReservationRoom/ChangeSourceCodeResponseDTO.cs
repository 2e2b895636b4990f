namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyonnun kaynak kodunu günceller cevabı
/// </summary>
public record ChangeSourceCodeResponseDTO(
    /// <summary>
    /// Kaynak kodu güncellendikten sonraki güncel durumları
    /// </summary>
    List<CurrentReservationRoomStatusResponseDTO> ReservationRoomStatusesAfterChange
);
