/*
 * Overbooking category DTO; Clone returns a shallow MemberwiseClone copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings;

public class OverbookingCategoryDTO : EntityDTO, ICloneable
{
    public object Clone()
    {
        return MemberwiseClone();
    }
}
