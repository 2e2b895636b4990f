/*
 * An empty response type that declares nothing and derives from object only.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;

public class GetAvailableRoomsInDateRangeResponseDTO
{
}
