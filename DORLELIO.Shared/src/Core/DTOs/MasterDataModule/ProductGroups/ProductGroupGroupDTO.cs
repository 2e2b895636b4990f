/*
 * Product group group, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;

public class ProductGroupGroupDTO : EntityDTO
{
}
