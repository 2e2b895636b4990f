/*
 * Restriction, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Restrictions;

public class RestrictionDTO : EntityDTO
{
}
