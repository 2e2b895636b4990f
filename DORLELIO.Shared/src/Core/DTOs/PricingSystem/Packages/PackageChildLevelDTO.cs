/*
 * Transfers one child level of a package with its items; Clone is shallow, so a clone shares the
 * same items list.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages;

public class PackageChildLevelDTO : EntityDTO, ICloneable
{
    public Guid ChildLevelId { get; set; }
    public List<PackageChildLevelItemDTO> PackageChildLevelItems { get; set; } = new();
    
    public object Clone()
    {
        return MemberwiseClone();
    }
}
