/*
 * Proxy contract for ProductGroupGroupDTO, adding nothing to the generic entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ProductGroups;

public interface IProductGroupGroupProxy : IEntityProxy<ProductGroupGroupDTO>
{
}
