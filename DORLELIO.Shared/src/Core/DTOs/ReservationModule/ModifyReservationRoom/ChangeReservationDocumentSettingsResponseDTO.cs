namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyonnun belge ayarları günceller cevabı
/// </summary>
public record ChangeReservationDocumentSettingsResponseDTO;
