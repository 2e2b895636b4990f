/*
 * Holds one contact field's settings: its type, localized name, config value, general visibility
 * and required flags, and a list of requirement rows. Clone makes a memberwise copy, then gives
 * the copy its own list of cloned requirement rows, so editing one object's rows leaves the
 * other's unchanged.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactFieldSettingDTO : EntityDTO, IId, ICloneable
{
	public ContactFieldType FieldType { get; set; }

	[Localize("NameId")]
	public string? Name { get; set; }
	public string? ConfigValue { get; set; }

	public bool IsVisibleGeneral { get; set; }

	public bool IsRequiredGeneral { get; set; }

	public RequestSource CurrentRequestSource { get; set; }

	public FieldContentType FieldContentType { get; set; } = FieldContentType.Text;
	public List<ContactFieldSettingRequirementDTO> ContactFieldSettingRequirements { get; set; } = new();

	public object Clone()
	{
		var objClone = (ContactFieldSettingDTO)MemberwiseClone();
		// The list has a public setter and can be null; in that case the copy keeps the null
		// instead of Select throwing.
		if (ContactFieldSettingRequirements is not null)
		{
			objClone.ContactFieldSettingRequirements = ContactFieldSettingRequirements.Select(x => (ContactFieldSettingRequirementDTO)x.Clone()).ToList();
		}
		return objClone;
	}

}
