using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyonnun bilgilerini günceller
/// </summary>
public record ChangeReservationInfosRequestDTO(
    /// <summary>
    /// Rezervasyon Id değeri
    /// </summary>
    Guid ReservationId,
    /// <summary>
    /// Rezervasyon bilgileri
    /// </summary>
    List<ReservationInfoDTO> ReservationInfos
);
