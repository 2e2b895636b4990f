using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyon odasının dosyalarını günceller
/// </summary>
public record ChangeReservationRoomFilesRequestDTO(
    /// <summary>
    /// Rezervasyon oda Id değeri
    /// </summary>
    Guid ReservationRoomId,
    /// <summary>
    /// Dosyalar
    /// </summary>
    List<FileDTO> Files
);
