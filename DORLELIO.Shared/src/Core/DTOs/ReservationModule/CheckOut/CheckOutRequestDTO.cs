namespace DORLELIO.Shared.Core.DTOs.ReservationModule.CheckOut;

/// <summary>
/// Datos necesarios para realizar el check out para el cuarto reservado de la reservacion
/// </summary>
public record CheckOutRequestDTO(Guid ReservationRoomId, bool TryToBill = false);
