/*
 * Holds one contact's value for a configurable custom field, with a separate property for each
 * kind of content (text, decimal, Guid, date, time, bool) beside the label, required flag and
 * content type that describe the field. Every value property except BoolValue carries
 * ContactFieldValidation with a required-field message. ContactCustomFieldConfig supplies the
 * number of decimal places and the dropdown choices, each choice being a Guid plus a text.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Services.Validation;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts
{
    public class ContactToContactCustomFieldDTO : EntityDTO, IId, ICloneable
    {
        public Guid? ContactId { get; set; }
        public Guid? ContactFieldSettingId { get; set; }

        [ContactFieldValidation(ErrorMessage = "Das Feld ist ein Pflichtfeld")]
        public string? Value { get; set; }
        public string Label { get; set; } = string.Empty;
        public bool IsRequired { get; set; }
        public FieldContentType FieldContentType { get; set; }
        public ContactCustomFieldConfig ContactCustomFieldConfig { get; set; } = new ContactCustomFieldConfig();

        [ContactFieldValidation(ErrorMessage = "Das Feld ist ein Pflichtfeld")]
        public decimal? DecimalValue { get; set; } = 0.0M;

        [ContactFieldValidation(ErrorMessage = "Das Feld ist ein Pflichtfeld")]
        public Guid GuidValue { get; set; } = Guid.Empty;

        [ContactFieldValidation(ErrorMessage = "Das Feld ist ein Pflichtfeld")]
        public DateTime? DateTimeValue { get; set; }

        [ContactFieldValidation(ErrorMessage = "Das Feld ist ein Pflichtfeld")]
        public DateTime? TimeValue { get; set; }

        public bool BoolValue { get; set; }


        public object Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the same ContactCustomFieldConfig and
            // its DropdownItems list; changing the config through one instance shows up in the
            // other.
            return (ContactToContactCustomFieldDTO)MemberwiseClone();
        }
    }

    public class ContactCustomFieldConfig
    {
        public int DecimalPlaces { get; set; }
        /// <summary>
        /// Starts as an empty list, never null, so callers can add items or loop over it without a
        /// null check.
        /// </summary>
        public List<ContactCustomFieldDropdownItem> DropdownItems { get; set; } = new();

    }

    public class ContactCustomFieldDropdownItem
    {
        public Guid Id { get; set; }
        public string? Value { get; set; }
    }
}
