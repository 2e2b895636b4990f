namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom;

/// <summary>
/// Belirli bir rezervasyonnun bilgilerini günceller cevabı
/// </summary>
public record ChangeReservationInfosResponseDTO;
