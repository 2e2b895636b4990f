/*
 * The free count of one room category on one date; FreeCount is nullable, so a day may carry no
 * count.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.RoomCategoryOccupancies;

public class RoomCategoryOccupancyDTO : EntityDTO
{
    public Guid RoomCategoryId { get; set; }
    public int? FreeCount { get; set; }
    public DateOnly Date { get; set; }
}
