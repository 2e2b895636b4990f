using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Key;

/// <summary>
/// Informacion necesaria para crear la llave de la habitacion de la reservacion
/// </summary>
/// <param name="Keys">Lista con la informacion de las llaves creadas</param>
public record CreateKeyForReservationRoomResponseDTO(IEnumerable<ReservationRoomKeyDTO> Keys);
