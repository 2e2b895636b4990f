/*
 * Hotel department DTO with a name; Clone returns a shallow MemberwiseClone copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelDepartments;

public class HotelDepartmentDTO : EntityDTO, ICloneable
{
    public string Name { get; set; }
    
    public object Clone()
    {
        return MemberwiseClone();
    }
}
