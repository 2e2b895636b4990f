/*
 * Proxy contract for room types, adding nothing to the entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;

public interface IRoomTypeProxy : IEntityProxy<RoomTypeDTO>
{
}
