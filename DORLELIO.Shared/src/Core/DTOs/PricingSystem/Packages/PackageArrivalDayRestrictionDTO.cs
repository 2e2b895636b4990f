/*
 * Package arrival day restriction; Clone returns a shallow MemberwiseClone copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;

public class PackageArrivalDayRestrictionDTO : EntityDTO, ICloneable
{
    public object Clone()
    {
        return MemberwiseClone();
    }
}
