using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Rooms
{
    /// <summary>
    /// Proxy for rooms, adding a localized save, availability queries, status changes and virtual
    /// room ids.
    /// </summary>
    public interface IRoomProxy : IEntityProxy<RoomDTO>
    {
        /// <summary>
        /// Saves the room object defined by <paramref name="room"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="room"/> is absent in the updated representation,
        /// the corresponding property of the stored room will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<RoomDTO> SaveAsync(RoomDTO room, string? cultureCode = null);

        Task<List<RoomDTO>> GetAvailableRoomsForDateRange(DateOnly start, DateOnly end);
        /// <summary>
        /// Narrows availability to one category; entityId names that category id.
        /// </summary>
        Task<List<RoomDTO>> GetAvailableRoomsForDateRangeAndCategory(DateOnly start, DateOnly end, Guid entityId, bool loadReferences = false);

        /// <summary>
        /// Sets a room's status by id and returns the resulting status.
        /// </summary>
        Task<RoomStatusDTO> SetRoomStatus(Guid roomId, Guid roomStatusId);

        /// <summary>
        /// Returns only ids, paged by skip and take.
        /// </summary>
        Task<List<Guid>> GetVirtualRoomIds(int? skip = null, int? take = null);
    }
}
