/*
 * Declares an empty response type that carries no data in any property.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class AddReservationRoomResponseDTO
    {

    }
}
