using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Rooms
{
    /// <summary>
    /// Proxy for room statuses, adding a localized save and a lookup of the current status for a
    /// room.
    /// </summary>
    public interface IRoomStatusProxy : IEntityProxy<RoomStatusDTO>
    {
        /// <summary>
        /// Saves the room status object defined by <paramref name="entityDTO"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="entityDTO"/> is absent in the updated representation,
        /// the corresponding property of the stored room status will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<RoomStatusDTO> SaveAsync(RoomStatusDTO entityDTO, string? cultureCode = null);
        
        /// <summary>
        /// Returns the status currently set on the given room.
        /// </summary>
        Task<RoomStatusDTO> GetCurrentForRoomAsync(Guid roomId);
    }
}
