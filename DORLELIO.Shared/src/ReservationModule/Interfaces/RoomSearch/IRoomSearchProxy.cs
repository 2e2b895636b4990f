/*
 * Room availability contract. Most searches take and return RoomSearchDTO lists; one variant
 * ignores restrictions for a given category, another lists free rooms by dates, and
 * PrepareRoomsearch returns no data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.ReservationModule.Interfaces.RoomSearch;
public interface IRoomSearchProxy
{
    Task<List<RoomSearchDTO>> SearchRooms(List<RoomSearchDTO> roomSearches);
    /// <summary>
    /// Same input and output as SearchRooms, narrowed by the extra category id.
    /// </summary>
    Task<List<RoomSearchDTO>> SearchRoomWithoutRestrictionsForCategory(List<RoomSearchDTO> roomSearches, Guid categoryId);
    /// <summary>
    /// Returns room results, not search DTOs, for one category between start and end.
    /// </summary>
    Task<List<RoomSearchRoomResultDTO>> GetAvailableRoomsForCategoryId(DateOnly start, DateOnly end, Guid categoryId);
    Task<List<RoomSearchDTO>> SearchAvailableCategories(List<RoomSearchDTO> roomSearches);
    /// <summary>
    /// The only search here returning a DORLELIOResult, so the caller must check it for failure.
    /// </summary>
    Task<DORLELIOResult<GetAvailableRoomsInDateRangeResponseDTO>> GetAvailableRoomsInDateRange(GetAvailableRoomsInDateRangeRequestDTO request);

    /// <summary>
    /// Returns a bare Task, so success is seen only from its completion or an exception.
    /// </summary>
    Task PrepareRoomsearch();

}
