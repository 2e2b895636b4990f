using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyonnun belge ayarları günceller
/// </summary>
public record ChangeReservationDocumentSettingsRequestDTO(
    /// <summary>
    /// Rezervasyon Id değeri
    /// </summary>
    Guid ReservationId,
    /// <summary>
    /// Belge ayarları
    /// </summary>
    List<DocumentSettingDTO> DocumentSettings
);
