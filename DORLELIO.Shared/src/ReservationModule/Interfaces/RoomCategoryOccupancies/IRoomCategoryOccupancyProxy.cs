/*
 * Adds to IEntityProxy a query for room-category occupancies between two DateOnly bounds, with an
 * optional culture code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomCategoryOccupancies;

namespace DORLELIO.Shared.ReservationModule.Interfaces.RoomCategoryOccupancies;
public interface IRoomCategoryOccupancyProxy : DORLELIO.Shared.Core.Interfaces.IEntityProxy<RoomCategoryOccupancyDTO>
{
    Task<List<RoomCategoryOccupancyDTO>> GetInRangeAsync(DateOnly from, DateOnly until, string cultureCode = default);
}
