/*
 * Content kinds for contact fields with German labels, numbered implicitly 0 to 11 in declaration
 * order, so inserting a member shifts all later values.
 */
using System;
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AddressModule.Contacts
{
    public enum FieldContentType
    {
        /// <summary>
        /// Value 0 and so the default; labelled as a date.
        /// </summary>
        [Description("Datum")]
        DateTime,
        [Description("Uhrzeit")]
        Time,
        [Description("Kontrollfeld")]
        CheckBox,
        [Description("Zahl")]
        Number,
        [Description("Textfeld")]
        Textarea,
        [Description("E-Mail")]
        Email,
        [Description("URL")]
        URL,
        [Description("Telefonnummer")]
        Phone,
        [Description("Text")]
        Text,
        [Description("Auswahlfeld")]
        Dropdown,
        [Description("Mehrfachauswahl")]
        MultiDropdown,
        [Description("Signatur")]
        SignatureBase64
    }
}
