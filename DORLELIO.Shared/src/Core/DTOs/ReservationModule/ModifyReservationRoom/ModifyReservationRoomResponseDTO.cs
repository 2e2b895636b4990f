/*
 * Response type with no properties, so its instances carry no data.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class ModifyReservationRoomResponseDTO
    {
    }
}
