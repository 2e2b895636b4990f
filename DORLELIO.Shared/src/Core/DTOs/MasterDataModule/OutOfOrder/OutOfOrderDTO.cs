/*
 * Out of order entry, transferred as a subtype of EntityDTO.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.OutOfOrder;

public class OutOfOrderDTO : EntityDTO
{
}
