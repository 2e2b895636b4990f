/*
 * Holds two property validators for contact data. ContactFieldValidateSettingsAttribute finds the
 * contact's field setting whose ContactFieldType matches the property name. It then enforces that
 * setting's required rules (general and per person type and request source) and, for email fields,
 * the address format. ContactFieldValidationAttribute makes a custom field's Value required when
 * its IsRequired flag is set.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using DORLELIO.Shared.Core.Helpers;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ContactFieldValidateSettingsAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var validationResult = ValidationResult.Success;

            // The validated object must be a ContactDTO; the next line dereferences the result of
            // this cast.
            var currentContact = validationContext.ObjectInstance as ContactDTO;

            if(currentContact.ContactFieldSettings == null)
            {
                return validationResult;
            }

            // The property name must exactly match a ContactFieldType member name, or Enum.Parse
            // throws ArgumentException.
            var enumFieldType = (ContactFieldType)Enum.Parse(typeof(ContactFieldType), validationContext.MemberName);

            var currentPersonType = currentContact.PersonType;

            // The first setting for the field type is used; a field without a setting has no
            // rules.
            var currentFieldSetting = currentContact.ContactFieldSettings!.FirstOrDefault(x => x.FieldType == enumFieldType);

            if(currentFieldSetting == null)
            {
                return validationResult; 
            }

            // The request source comes from the field setting, not from the contact.
            var currentRequestSource = currentFieldSetting.CurrentRequestSource;

            if (currentFieldSetting.ContactFieldSettingRequirements == null)
            {
                return validationResult;
            }

            // The general requirement applies only to contacts without a role (PersonType.None) and only when the request comes from
            // the DORLELIO source. It is checked before the per-type requirement.
            if(currentPersonType == PersonType.None)
            {
                if(currentFieldSetting.IsRequiredGeneral && currentRequestSource == RequestSource.DORLELIO)
                {
                    // A null value fails, and so does a string that is empty or whitespace-only;
                    // any other non-null value passes.
                    if (value == null || (value is string && string.IsNullOrEmpty((value as string)?.Trim())))
                    {
                        validationResult = new ValidationResult(ErrorMessage != null ? ErrorMessage : "Field required", new[] { validationContext.MemberName! });
                        return validationResult;
                    }
                }
            }

            // The requirement is chosen by both the contact's person type and the request source,
            // and the first match wins.
            var currentRequirementSetting = currentFieldSetting.ContactFieldSettingRequirements.FirstOrDefault(x => x.PersonType == currentPersonType && x.RequestSource == currentRequestSource);

            if(currentRequirementSetting == null)
            {
                return validationResult;
            }

            if(currentRequirementSetting.IsRequired)
            {
                if(value == null || (value is string && string.IsNullOrEmpty((value as string)?.Trim())))
                {
                    validationResult = new ValidationResult(ErrorMessage != null ? ErrorMessage : "Field required", new[] { validationContext.MemberName! });
                    return validationResult;
                }
            }

            // The format check runs even when the field is not required, but it skips empty
            // values. It always uses its own fixed message and ignores ErrorMessage.
            if(currentFieldSetting.FieldContentType == FieldContentType.Email)
            {
                if(!string.IsNullOrEmpty((value as string)?.Trim()) && !ValidationHelpers.IsValidEmail(value as string))
                {
                    validationResult = new ValidationResult("Bitte geben Sie eine gültige E-Mail an.", new[] { validationContext.MemberName! });
                    return validationResult;
                }
            }

            return validationResult;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ContactFieldValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var validationResult = ValidationResult.Success;

            // Without a context there is nothing to inspect, so the value passes.
            if (validationContext == null)
            {
                return validationResult;
            }

            var currentContactToContactCustomField = validationContext.ObjectInstance as ContactToContactCustomFieldDTO;

            // Only a null Value fails. The property value passed in is not looked at, so the
            // custom field's Value is checked whichever property carries this attribute.
            if (currentContactToContactCustomField.IsRequired && (currentContactToContactCustomField.Value == null))
            {
                validationResult = new ValidationResult(ErrorMessage != null ? ErrorMessage : "Field required", new[] { validationContext.MemberName! });
            }

            return validationResult;
        }
    }
}
