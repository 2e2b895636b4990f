namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyonnun kaynak kodunu günceller
/// </summary>
public record ChangeSourceCodeRequestDTO(
    /// <summary>
    /// Rezervasyon Id değeri
    /// </summary>
    Guid ReservationId,
    /// <summary>
    /// Kaynak kod Id değeri
    /// </summary>
    Guid? SourceCodeId
);
