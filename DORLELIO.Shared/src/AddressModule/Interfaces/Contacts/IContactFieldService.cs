/*
 * Declares how per-field contact settings become display decisions: which custom fields a contact
 * carries, and whether a field is visible or required for a person type and request source. Every
 * member takes the settings list as an argument instead of loading it. Callers therefore fetch the
 * settings once and pass the same list to each check.
 */
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using System;

namespace DORLELIO.Shared.AddressModule.Interfaces.Contacts
{
	public interface IContactFieldService
	{
		List<ContactToContactCustomFieldDTO> GetCustomFieldsFromContact(List<ContactFieldSettingDTO> contactFieldSettings, ContactDTO contact, PersonType personType, RequestSource requestSource);
		List<ContactToContactCustomFieldDTO> GetCustomFieldsFromContactFieldSettings(List<ContactFieldSettingDTO> contactFieldSettingDTOs, PersonType personType, RequestSource requestSource);
		/// <summary>
		/// Unlike IsVisible and IsRequired, this also takes a string mode. The optional id points
		/// the check at a single setting entry.
		/// </summary>
		bool HasRequirement(List<ContactFieldSettingDTO> contactFieldSettings, ContactFieldType fieldType,PersonType personType,string mode, RequestSource request, Guid? contactFieldSettingsId = null);
		bool IsVisible(List<ContactFieldSettingDTO> contactFieldSettings, ContactFieldType fieldType, PersonType personType, RequestSource requestSource, Guid? contactFieldSettingId = null);
		bool IsRequired(List<ContactFieldSettingDTO> contactFieldSettings, ContactFieldType fieldType, PersonType personType, RequestSource request,Guid? contactFieldSettingId = null);
		Dictionary<string, CustomContactFieldDisplaySettings> GetVisibleAndRequiredDictionary(List<ContactFieldSettingDTO> contactFieldSettingsDTO, PersonType personType, List<ContactToContactCustomFieldDTO> customFields, RequestSource requestSource);
	}
}
