/*
 * Builds the custom field entries shown on a contact and works out which fields are visible and
 * required for a given person type and request source. GetCustomFieldsFromContact fills each of
 * the contact's stored custom values with label, content type and a typed value taken from its
 * matching setting. GetCustomFieldsFromContactFieldSettings makes empty entries straight from the
 * settings. Both keep only fields that pass IsVisible and then set IsRequired; these two wrap
 * HasRequirement, which reads either a setting's general flags or a rule for the person type and
 * request source. GetVisibleAndRequiredDictionary gathers the same answers into one lookup, keyed
 * by field type name or by setting Guid.
 */
using Newtonsoft.Json;
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using DORLELIO.Shared.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.AddressModule.Services
{
  public class ContactFieldsService : IContactFieldService
  {
    public ContactFieldsService()
    {
    }

    /// <summary>
    /// Returns an empty list when the contact has no custom field list. Otherwise it keeps, in the
    /// contact's order, only values whose setting is in the given list and is visible, and fills
    /// each one from that setting.
    /// </summary>
    public List<ContactToContactCustomFieldDTO> GetCustomFieldsFromContact(List<ContactFieldSettingDTO> contactFieldSettingDTOs, ContactDTO contact, PersonType personType, RequestSource requestSource)
    {
      List<ContactToContactCustomFieldDTO> list = new List<ContactToContactCustomFieldDTO>();
      if (contact.ContactToContactCustomFields != null)
      {
        foreach (ContactToContactCustomFieldDTO field in contact.ContactToContactCustomFields)
        {
          ContactToContactCustomFieldDTO customField = field;
          // The setting is matched by Id alone, but IsVisible below also demands FieldType Custom,
          // so a value that points at a setting of another type is dropped.
          ContactFieldSettingDTO settingDTO = contactFieldSettingDTOs.FirstOrDefault((ContactFieldSettingDTO x) => x.Id == customField.ContactFieldSettingId);
          if (settingDTO != null && IsVisible(contactFieldSettingDTOs, ContactFieldType.Custom, personType, requestSource, settingDTO.Id))
          {
            customField.ContactFieldSettingId = settingDTO.Id;
            customField.FieldContentType = settingDTO.FieldContentType;
            customField.Label = settingDTO.Name;
            if (settingDTO.FieldContentType == FieldContentType.Dropdown)
            {
              // For dropdowns the setting's ConfigValue holds the item list as JSON; a null
              // ConfigValue gives an empty item list.
              List<ContactCustomFieldDropdownItem> dropdownItems = settingDTO.ConfigValue != null ? JsonConvert.DeserializeObject<List<ContactCustomFieldDropdownItem>>(settingDTO.ConfigValue) : new List<ContactCustomFieldDropdownItem>();
              customField.ContactCustomFieldConfig.DropdownItems = dropdownItems;
              // GuidValue is set only when the stored text is a valid Guid; any other text leaves
              // it unset without an error.
              if (customField.Value != null && Guid.TryParse(customField.Value, out var id))
              {
                customField.GuidValue = id;
              }
            }

            if (settingDTO.FieldContentType == FieldContentType.Number && customField.Value != null)
            {
              // decimal.Parse uses the current culture and throws on text that is not a number,
              // which ends the whole call.
              customField.DecimalValue = decimal.Parse(customField.Value);
              if (settingDTO.ConfigValue != null)
              {
                // For number fields ConfigValue is the count of decimal places. decimal.Round
                // accepts 0 to 28 and rounds halves to even, so with ConfigValue "2" the value
                // 3.14159 becomes 3.14 and 2.345 becomes 2.34.
                int decimalPlaces = int.Parse(settingDTO.ConfigValue);
                Logging.Log(decimalPlaces, 1, "decimalPlaces");
                customField.DecimalValue = decimal.Round(customField.DecimalValue.Value, decimalPlaces);
              }
            }

            if (settingDTO.FieldContentType == FieldContentType.DateTime && customField.Value != null)
            {
              // DateTime.Parse follows the current culture and throws on text it cannot read.
              customField.DateTimeValue = DateTime.Parse(customField.Value);
            }

            if (settingDTO.FieldContentType == FieldContentType.Time && customField.Value != null)
            {
              // Time values are kept as a full DateTime; a time-only string such as "14:30" parses
              // to today's date at that time.
              customField.TimeValue = DateTime.Parse(customField.Value);
            }

            // bool.TryParse accepts "true" or "false" in any letter case; any other text leaves
            // BoolValue unset.
            if (settingDTO.FieldContentType == FieldContentType.CheckBox && customField.Value != null && bool.TryParse(customField.Value, out var value))
            {
              customField.BoolValue = value;
            }

            // Required is looked up with the same person type and request source as visibility, so
            // a field can be visible without being required.
            customField.IsRequired = IsRequired(contactFieldSettingDTOs, ContactFieldType.Custom, personType, requestSource, customField.ContactFieldSettingId);
            list.Add(customField);
          }
        }

        return list;
      }

      return list;
    }

    public List<ContactToContactCustomFieldDTO> GetCustomFieldsFromContactFieldSettings(List<ContactFieldSettingDTO> contactFieldSettingDTOs, PersonType personType, RequestSource requestSource)
    {
      List<ContactToContactCustomFieldDTO> list = new List<ContactToContactCustomFieldDTO>();
      // Makes one blank entry for each visible setting of type Custom, in settings order. No
      // value, dropdown items or typed values are filled here, only id, content type, label and
      // the required flag.
      foreach (ContactFieldSettingDTO item in contactFieldSettingDTOs.Where((ContactFieldSettingDTO x) => x.FieldType == ContactFieldType.Custom))
      {
        ContactToContactCustomFieldDTO cf = new ContactToContactCustomFieldDTO();
        if (IsVisible(contactFieldSettingDTOs, ContactFieldType.Custom, personType, requestSource, item.Id))
        {
          cf.ContactFieldSettingId = item.Id;
          cf.FieldContentType = item.FieldContentType;
          cf.Label = item.Name;
          cf.IsRequired = IsRequired(contactFieldSettingDTOs, ContactFieldType.Custom, personType, requestSource, cf.ContactFieldSettingId);
          list.Add(cf);
        }
      }

      return list;
    }

    /// <summary>
    /// The mode text passed here must equal, character for character, the literal HasRequirement
    /// compares against, or the visibility branches are never taken.
    /// </summary>
    public bool IsVisible(List<ContactFieldSettingDTO> contactFieldSettings, ContactFieldType fieldType, PersonType personType, RequestSource requestSource, Guid? contactFieldSettingId = null)
    {
      return HasRequirement(contactFieldSettings, fieldType, personType, "visibillity", requestSource, contactFieldSettingId);
    }

    public bool IsRequired(List<ContactFieldSettingDTO> contactFieldSettings, ContactFieldType fieldType, PersonType personType, RequestSource requestSource, Guid? contactFieldSettingId = null)
    {
      return HasRequirement(contactFieldSettings, fieldType, personType, "required", requestSource, contactFieldSettingId);
    }

    /// <summary>
    /// Finds the setting for the field type, narrowed by Id when one is given; without an Id the
    /// first setting of that type is used. A missing setting, a missing requirement row or an
    /// unknown mode all give false.
    /// </summary>
    public bool HasRequirement(List<ContactFieldSettingDTO> contactFieldSettings, ContactFieldType fieldType, PersonType personType, string mode, RequestSource requestSource, Guid? contactFieldSettingsId = null)
    {
      ContactFieldSettingDTO contactFieldSetting = null;
      if (!contactFieldSettingsId.HasValue)
      {
        contactFieldSetting = contactFieldSettings.FirstOrDefault((ContactFieldSettingDTO x) => x.FieldType == fieldType);
      }
      else
      {
        contactFieldSetting = contactFieldSettings.FirstOrDefault((ContactFieldSettingDTO x) => x.FieldType == fieldType && x.Id == contactFieldSettingsId);
      }

      if (contactFieldSetting == null)
      {
        return false;
      }

      // PersonType None answers from the setting's general flags and never looks at the request
      // source.
      if (mode.Equals("visibillity") && personType == PersonType.None)
      {
        return contactFieldSetting.IsVisibleGeneral;
      }

      if (mode.Equals("required") && personType == PersonType.None)
      {
        return contactFieldSetting.IsRequiredGeneral;
      }

      // Other person types use only the first row matching both personType and requestSource; the
      // general flags are not a fallback, so with no matching row even a setting marked
      // IsVisibleGeneral returns false.
      ContactFieldSettingRequirementDTO configurationResult = contactFieldSetting.ContactFieldSettingRequirements.FirstOrDefault((ContactFieldSettingRequirementDTO x) => x.PersonType == personType && x.RequestSource == requestSource);
      if (configurationResult == null)
      {
        return false;
      }

      if (mode.Equals("visibillity"))
      {
        return configurationResult.IsVisible;
      }

      if (mode.Equals("required"))
      {
        return configurationResult.IsRequired;
      }

      return false;
    }

    /// <summary>
    /// Keys are the enum names of every ContactFieldType except Custom, evaluated without a setting
    /// Id, plus one key per custom field holding its setting Guid as text.
    /// </summary>
    public Dictionary<string, CustomContactFieldDisplaySettings> GetVisibleAndRequiredDictionary(List<ContactFieldSettingDTO> contactFieldSettingsDTO, PersonType personType, List<ContactToContactCustomFieldDTO> customFields, RequestSource requestSource)
    {
      Dictionary<string, CustomContactFieldDisplaySettings> dictionary = new Dictionary<string, CustomContactFieldDisplaySettings>();

      foreach (ContactFieldType value in Enum.GetValues(typeof(ContactFieldType)))
      {
        // Custom stands for the custom fields, which get their entries by Guid below.
        if (value == ContactFieldType.Custom)
          continue;

        CustomContactFieldDisplaySettings settings = new CustomContactFieldDisplaySettings
        {
          IsVisible = IsVisible(contactFieldSettingsDTO, value, personType, requestSource),
          IsRequired = IsRequired(contactFieldSettingsDTO, value, personType, requestSource)
        };
        dictionary.Add(value.ToString(), settings);
      }
      foreach (ContactToContactCustomFieldDTO customField in customFields)
      {
        // Null entries and fields without a setting Id are skipped, since they have no key.
        if (customField == null)
          continue;

        if (!customField.ContactFieldSettingId.HasValue)
          continue;

        try
        {
          CustomContactFieldDisplaySettings customContactFieldDisplaySettings = new CustomContactFieldDisplaySettings
          {
            IsVisible = IsVisible(contactFieldSettingsDTO, ContactFieldType.Custom, personType, requestSource, customField.ContactFieldSettingId),
            IsRequired = IsRequired(contactFieldSettingsDTO, ContactFieldType.Custom, personType, requestSource, customField.ContactFieldSettingId)
          };
          // When two fields share a setting Id, only the first one's settings are kept and later
          // ones are ignored instead of throwing on a duplicate key.
          if (!dictionary.ContainsKey(customField.ContactFieldSettingId.Value.ToString()))
          {
            dictionary.Add(customField.ContactFieldSettingId.Value.ToString(), customContactFieldDisplaySettings);
          }
        }
        catch (Exception ex)
        {
          // An exception while evaluating one custom field is logged and that field is left out;
          // the rest of the dictionary is still built and returned.
          Logging.Log(ex, 1, "Error");
        }
      }

      return dictionary;
    }
  }
}
