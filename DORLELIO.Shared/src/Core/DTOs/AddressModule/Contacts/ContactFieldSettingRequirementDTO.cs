/*
 * One visibility and requirement rule for a contact field, per request source and person type.
 * Clone can be a plain memberwise copy because every property is a value type or Guid?.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactFieldSettingRequirementDTO : EntityDTO, IId, ICloneable
{
    public Guid? ContactFieldSettingId { get; set; }
    public RequestSource RequestSource { get; set; }
    public PersonType PersonType { get; set; }
    public bool IsVisible { get; set; }
    public bool IsRequired { get; set; }
    public bool IsSeeded { get; set; }
    public int Rank { get; set; }
    public Galbelix.Blazor.Enums.SwitchPosition SwitchButtonPosition
    {
        get => IsVisible ? Galbelix.Blazor.Enums.SwitchPosition.Right : Galbelix.Blazor.Enums.SwitchPosition.Left;
        // Right sets IsVisible; Left hides the field and also clears IsRequired, so a hidden field
        // can't stay required through this setter.
        set
        {
            IsVisible = value == Galbelix.Blazor.Enums.SwitchPosition.Right;

            if (!IsVisible)
                IsRequired = false;
        }
    }
    public object Clone() => (ContactFieldSettingRequirementDTO)MemberwiseClone();

}
