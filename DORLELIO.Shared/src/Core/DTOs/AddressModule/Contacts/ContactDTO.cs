/*
 * Holds one contact's personal, address and communication data together with its child lists, such
 * as phone numbers, e-mails, addresses, tags, texts, histories and credit cards. German display
 * labels and validation messages are attached to the scalar properties through attributes.
 * Identity rests on the inherited Id: Equals and GetHashCode look only at Id, while CompareTo
 * orders by LastName, so two contacts can sort as equal without being equal. The display helpers
 * build name, address and invoice strings through StringExtensions.Join. Clone and InitListsIfNull
 * both work on the same fixed set of child lists, which a maintainer adding a new list has to
 * extend by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Services.Validation;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactDTO : EntityDTO, IEquatable<ContactDTO>, IComparable<ContactDTO>, IId, ICloneable
{
    [Description("Anrede")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Anrede an.")]
    public Guid? SalutationId { get; set; }

    [Description("Titel")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie einen Titel an.")]
    public string? Title { get; set; }

    /// <summary>
    /// LastName is declared non-nullable but starts as null through null!, so it stays null until
    /// something assigns it; CompareTo checks for exactly that case.
    /// </summary>
    [Description("Nachname")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie einen Nachnamen an.")]
    public string LastName { get; set; } = null!;

    [Description("Vorname")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie einen Vornamen an.")]
    public string? FirstName { get; set; }

    [Description("Geburtsdatum")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie ein Geburtsdatum an.")]
    public DateTime? DateOfBirth { get; set; }

    [Description("Geburtsort")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie einen Geburtsort an.")]
    public string? CityOfBirth { get; set; }

    [Description("Hochzeitstag")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie einen Hochzeitstag an.")]
    public DateTime? DateOfWedding { get; set; }

    [Description("Sprache")]
    public Guid? LanguageId { get; set; }

    [Description("KFZ-Kennzeichen")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie ein KFZ-Kennzeichen an.")]
    public string? LicenseNumber { get; set; }

    [Description("Passnummer")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Passnummer an.")]
    public string? PassportNumber { get; set; }

    /// <summary>
    /// WishRoomId, WishRoomCategoryId, IsBlacklisted and IsCashlisted carry the validation
    /// attribute without an ErrorMessage, unlike the other validated fields.
    /// </summary>
    [Description("Wunschzimmer")]
    [ContactFieldValidateSettings]
    public Guid? WishRoomId { get; set; }

    [Description("Wunschkategorie")]
    [ContactFieldValidateSettings]
    public Guid? WishRoomCategoryId { get; set; }

    [Description("Newsletter")]
    public DateTime? NewsletterSubscribedSince { get; set; }

    [Description("Auf Blacklist")]
    [ContactFieldValidateSettings]
    public bool IsBlacklisted { get; set; }

    [Description("Auf Cashlist")]
    [ContactFieldValidateSettings]
    public bool IsCashlisted { get; set; }


    public bool ReceivesNewsletter { get; set; }

    public String? Info { get; set; }


    [Description("Firma")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Firma an.")]
    public string? Company { get; set; }

    public Guid? PersonExternId { get; set; }

    [Description("E-Mail")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine E-Mail an.")]
    public string? Email { get; set; }

    [Description("Externe E-Mail")]
    public string? ExternalBookingEmail { get; set; }

    [Description("Telefonnummer")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Telefonnummer an.")]
    public string? PhoneNumber { get; set; }

    [Description("Mobilnummer")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Mobilnummer an.")]
    public string? HandyNumber { get; set; }

    [Description("Webseite")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Webseite an.")]
    public string? Website { get; set; }

    [Description("Straße")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Straße an.")]
    public string? AddressStreet { get; set; }

    [Description("PLZ")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine PLZ an.")]
    public string? AddressPostcode { get; set; }

    [Description("Ort")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie einen Ort an.")]
    public string? AddressCity { get; set; }

    [Description("Land")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie ein Land an.")]
    public Guid? AddressNationId { get; set; }

    [Description("Gebührengruppe")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Gebührengruppe an.")]
    public Guid? ChargeGroupId { get; set; }

    public List<FileDTO> Files { get; set; } = new();

    [LocalizeChild]
    public List<ContactPhoneNumberDTO> ContactPhoneNumbers { get; set; } = new();

    [LocalizeChild]
    public List<ContactURLDTO> ContactURLs { get; set; } = new();

    [LocalizeChild]
    public List<ContactAddressDTO> ContactAddresses { get; set; } = new();

    [LocalizeChild]
    public List<ContactEmailDTO> ContactEmails { get; set; } = new();

    /// <summary>
    /// RelatedContacts is the only child list here excluded with IgnoreValidation.
    /// ContactToContactCustomFields is the only one marked ValidateComplexType, which lets
    /// object-graph validation descend into its elements.
    /// </summary>
    [LocalizeChild]
    [IgnoreValidation]
    public List<ContactRelationDTO> RelatedContacts { get; set; } = new();

    [LocalizeChild]
    public List<ContactTagDTO> ContactTags { get; set; } = new();

    [LocalizeChild]
    public List<ContactTextDTO> ContactTexts { get; set; } = new();

    [LocalizeChild]
    public List<ContactHistoryDTO> ContactHistories { get; set; } = new();

    [LocalizeChild]
    [ValidateComplexType]
    public List<ContactToContactCustomFieldDTO> ContactToContactCustomFields { get; set; } = new();

    [LocalizeChild]
    public List<CreditCardDTO> CreditCards { get; set; } = new();

    /// <summary>
    /// ContactRelations and NumericFields are ICollection&lt;ContactRelationDTO&gt; members
    /// separate from RelatedContacts. Clone and InitListsIfNull leave these, InvoiceContacts and
    /// Nationalities untouched.
    /// </summary>
    public ICollection<ContactRelationDTO> ContactRelations { get; set; } = new List<ContactRelationDTO>();

    public ICollection<ContactRelationDTO> NumericFields { get; set; } = new List<ContactRelationDTO>();

    public ICollection<ContactDTO> InvoiceContacts { get; set; } = new List<ContactDTO>();
    public NationDTO? AddressNation { get; set; }

    public int Rank { get; set; }

    public List<ContactFieldSettingDTO>? ContactFieldSettings { get; set; }

    public PersonType PersonType { get; set; }

    [Description("Staatsangehörigkeiten")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie mindestens eine Staatsangehörigkeit an.")]
    public ICollection<NationDTO> Nationalities { get; set; } = new List<NationDTO>();

    [Description("Signatur")]
    [ContactFieldValidateSettings(ErrorMessage = "Geben Sie eine Signatur an.")]
    public String? SignatureBase64 { get; set; }

    public int Number { get; set; }

    /// <summary>
    /// Two contacts are equal only when their Id values match; no other field is compared, and null
    /// is never equal.
    /// </summary>
    public bool Equals(ContactDTO? other)
    {
        if (other != null)
        {
            return Id.Equals(other.Id);
        }

        return false;
    }

    /// <summary>
    /// Joins the full name, Company, AddressStreet and the postcode-city string with ", ", in that
    /// order.
    /// </summary>
    public override string ToString()
    {
        return StringExtensions.Join(", ",
            GetFullName(),
            Company,
            AddressStreet,
            GetCityWithPostCode());
    }

    /// <summary>
    /// Gibt den ganzen Namen zurück.
    /// </summary>
    public string GetFullName()
    {
        // First name comes before last name here, whereas GetStringForInvoiceRoomReservation puts
        // LastName first and appends Company.
        return StringExtensions.Join(" ", FirstName, LastName);
    }

    /// <summary>
    /// Gibt den String zurück, welcher für die RechnungsNr im Reservierungs-Zimmer gesetzt werden soll
    /// </summary>
    public string GetStringForInvoiceRoomReservation()
    {
        return StringExtensions.Join(" ", LastName, FirstName, Company);
    }

    /// <summary>
    /// Gibt den Namen mit abgekürztem Vornamen zurück.
    /// </summary>
    public string GetShortenedFullName()
    {
        // The initial starts as the '\0' character and keeps that value when FirstName is null or
        // empty. For FirstName "Anna" and LastName "Berg", the character 'A' and "Berg" are passed
        // to Join with the separator ". ".
        var abbreviatedFirstName = '\0';
        if (!string.IsNullOrEmpty(FirstName))
        {
            abbreviatedFirstName = FirstName[0];
        }

        return StringExtensions.Join(". ", abbreviatedFirstName, LastName);
    }

    public string? GetEmail()
    {
        // ExternalBookingEmail is used only when Email is null; an empty Email string is still
        // returned as it is.
        return Email ?? ExternalBookingEmail;
    }

    /// <summary>
    /// Gibt den Ort mit der PLZ zurück.
    /// </summary>
    public string? GetCityWithPostCode()
    {
        // The postcode precedes the city, so "10115" and "Berlin" are joined with a space in that
        // order.
        return StringExtensions.Join(" ", AddressPostcode, AddressCity);
    }

    /// <summary>
    /// Deletes the contact histories of the reservation with the given id.
    /// </summary>
    public DORLELIOResult DeleteReservationHistory(Guid reservationId)
    {
        // Selects every history entry whose ReservationId matches and removes those entries from
        // ContactHistories. The method returns Success even when no entry matched.
        var historiesToRemove = ContactHistories.Where(x => x.ReservationId == reservationId);
        ContactHistories.RemoveItems(historiesToRemove);

        return DORLELIOResult.Success();
    }

    /// <summary>
    /// The hash uses Id alone, which keeps it consistent with Equals. Changing Id while the object
    /// sits in a hash set or dictionary leaves it unfindable there.
    /// </summary>
    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContactDTO);
    }

    /// <summary>
    /// A null other or a null own LastName yields 0, meaning "equal order". Otherwise the result
    /// comes from string.CompareTo, which compares culture-sensitively and ranks a null
    /// other.LastName first.
    /// </summary>
    public int CompareTo(ContactDTO? other)
    {
        if (other == null)
        {
            return 0;
        }

        if (LastName == null)
        {
            return 0;
        }

        return LastName.CompareTo(other.LastName);
    }

    public object Clone()
    {
        // MemberwiseClone gives a shallow copy, so every reference property starts out shared with
        // the original. The following steps then replace nine lists with new lists of cloned
        // elements. ContactHistories, ContactToContactCustomFields, the ICollection members,
        // AddressNation and ContactFieldSettings stay shared, so changes to them affect both
        // objects.
        var clone = (ContactDTO)MemberwiseClone();

        if (ContactPhoneNumbers != null)
        {
            clone.ContactPhoneNumbers = ContactPhoneNumbers.Select(x => (ContactPhoneNumberDTO)x.Clone()).ToList();
        }

        if (ContactURLs != null)
        {
            clone.ContactURLs = ContactURLs.Select(x => (ContactURLDTO)x.Clone()).ToList();
        }

        if (ContactAddresses != null)
        {
            clone.ContactAddresses = ContactAddresses.Select(x => (ContactAddressDTO)x.Clone()).ToList();
        }

        if (ContactEmails != null)
        {
            clone.ContactEmails = ContactEmails.Select(x => (ContactEmailDTO)x.Clone()).ToList();
        }

        if (RelatedContacts != null)
        {
            clone.RelatedContacts = RelatedContacts.Select(x => (ContactRelationDTO)x.Clone()).ToList();
        }

        if (ContactTags != null)
        {
            clone.ContactTags = ContactTags.Select(x => (ContactTagDTO)x.Clone()).ToList();
        }

        if (ContactTexts != null)
        {
            clone.ContactTexts = ContactTexts.Select(x => (ContactTextDTO)x.Clone()).ToList();
        }

        if (Files != null)
        {
            clone.Files = Files.Select(x => (FileDTO)x.Clone()).ToList();
        }

        if (CreditCards != null)
        {
            clone.CreditCards = CreditCards.Select(x => (CreditCardDTO)x.Clone()).ToList();
        }

        return clone;
    }

    /// <summary>
    /// Replaces each null child list with an empty one so callers can add or iterate without null
    /// checks. Files and the ICollection members are not covered.
    /// </summary>
    public void InitListsIfNull()
    {
        if (ContactPhoneNumbers == null)
        {
            ContactPhoneNumbers = new List<ContactPhoneNumberDTO>();
        }
        if (ContactURLs == null)
        {
            ContactURLs = new List<ContactURLDTO>();
        }
        if (ContactAddresses == null)
        {
            ContactAddresses = new List<ContactAddressDTO>();
        }
        if (ContactEmails == null)
        {
            ContactEmails = new List<ContactEmailDTO>();
        }
        if (RelatedContacts == null)
        {
            RelatedContacts = new List<ContactRelationDTO>();
        }
        if (ContactTags == null)
        {
            ContactTags = new List<ContactTagDTO>();
        }
        if (ContactTexts == null)
        {
            ContactTexts = new List<ContactTextDTO>();
        }
        if (ContactHistories == null)
        {
            ContactHistories = new List<ContactHistoryDTO>();
        }
        if (ContactToContactCustomFields == null)
        {
            ContactToContactCustomFields = new List<ContactToContactCustomFieldDTO>();
        }
        if (CreditCards == null)
        {
            CreditCards = new List<CreditCardDTO>();
        }
    }
}
