/*
 * Proxy contract for room category types, adding nothing to the generic entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.RoomCategories;

public interface IRoomCategoryTypeProxy : IEntityProxy<RoomCategoryTypeDTO>
{
}
