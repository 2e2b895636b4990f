/*
 * Contact fields, each with a German label. No value is explicit, so members count from Custom = 0
 * to ChargeGroupId = 27 in declaration order. Inserting or moving a member renumbers every member
 * after it, and any integer already held for a field would then name a different one.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AddressModule.Contacts
{
    public enum ContactFieldType
    {
        /// <summary>
        /// Custom is 0, so an unset field type reads as a custom field.
        /// </summary>
        [Description("Custom Field")]
        Custom,
        [Description("Vorname")]
        FirstName,
        [Description("Nachname")]
        LastName,
        [Description("Geburtsdatum")]
        DateOfBirth,
        [Description("Newsletter")]
        NewsletterSubscribedSince,
        [Description("Blacklist")]
        IsBlacklisted,
        [Description("Cashlist")]
        IsCashlisted,
        [Description("Firma")]
        Company,
        [Description("E-Mail")]
        Email,
        [Description("Telefonnummer")]
        PhoneNumber,
        [Description("Straße/Hausnr.")]
        AddressStreet,
        [Description("PLZ")]
        AddressPostcode,
        [Description("Ort")]
        AddressCity,
        [Description("Anrede")]
        SalutationId,
        [Description("Land")]
        AddressNationId,
        [Description("Passnummer")]
        PassportNumber,
        [Description("Titel")]
        Title,
        [Description("Sprache")]
        LanguageId,
        [Description("KFZ-Kennzeichen")]
        LicenseNumber,
        [Description("Wunschzimmer")]
        WishRoomId,
        [Description("Wunschkategorie")]
        WishRoomCategoryId,
        [Description("Handynummer")]
        HandyNumber,
        [Description("Geburtsort")]
        CityOfBirth,
        [Description("Hochzeitsdatum")]
        DateOfWedding,
        [Description("Staatsangehörigkeiten")]
        Nationalities,
        [Description("Webseite")]
        Website,
        [Description("Signatur")]
        SignatureBase64,
        /// <summary>
        /// Last member, value 27; appending after it keeps all earlier numbers.
        /// </summary>
        [Description("Gebührengruppe")]
        ChargeGroupId
    }
}
