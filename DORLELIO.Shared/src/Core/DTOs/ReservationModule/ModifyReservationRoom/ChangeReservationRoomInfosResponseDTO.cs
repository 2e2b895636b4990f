namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyon odasının bilgilerini günceller cevabı
/// </summary>
public record ChangeReservationRoomInfosResponseDTO;
