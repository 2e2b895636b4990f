/*
 * Read-only access to room view DTOs, standing apart from the shared entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Rooms
{
    public interface IRoomsViewProxy
    {
        Task<List<RoomViewDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
        /// <summary>
        /// Selects rooms by a room status id; references stay unrequested unless loadReferences is
        /// true.
        /// </summary>
        Task<List<RoomViewDTO>> GetByRoomStatus(Guid roomStatusId, bool loadReferences = false, string? cultureCode = null);
    }
}
