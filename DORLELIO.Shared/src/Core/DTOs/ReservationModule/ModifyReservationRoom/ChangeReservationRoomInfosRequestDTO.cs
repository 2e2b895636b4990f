using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyon odasının bilgilerini günceller
/// </summary>
public record ChangeReservationRoomInfosRequestDTO(
    /// <summary>
    /// Rezervasyon oda Id değeri
    /// </summary>
    Guid ReservationRoomId,
    /// <summary>
    /// Rezervasyon oda bilgileri 
    /// </summary>
    List<ReservationRoomInfoDTO> ReservationRoomInfos
);
