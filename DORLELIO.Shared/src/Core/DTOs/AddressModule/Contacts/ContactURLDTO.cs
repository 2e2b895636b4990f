/*
 * Contact URL DTO; Clone returns a shallow MemberwiseClone copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactURLDTO : EntityDTO, ICloneable
{
    public object Clone()
    {
        return MemberwiseClone();
    }
}
