/*
 * Exercises data-annotation validation on contact, channel-manager and registration records. For
 * contacts, field settings decide by role and request source which fields are checked.
 * Channel-manager and registration records take their required and integer-only rules from the
 * selected system. Each case gathers results through the standard Validator, or calls the
 * attribute directly. It then compares the single message on one member, or null when there is
 * none.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;
using DORLELIO.Shared.Core.DTOs.RegistrationModule;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Enums.RegistrationModule;
using DORLELIO.Shared.Core.Services.Validation;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class RecordValidationTests
{
    /// <summary>
    /// Passing true validates every property attribute, not only Required ones. Keeping only the
    /// messages tagged with the given member means errors on other fields cannot affect a case.
    /// </summary>
    private static List<string> Errors(object record, string member)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(record, new ValidationContext(record), results, true);
        return results.Where(r => r.MemberNames.Contains(member)).Select(r => r.ErrorMessage).ToList();
    }

    /// <summary>
    /// The first name is left empty and flagged IsRequiredGeneral. The e-mail field has e-mail
    /// content checking and one requirement entry, for the orderer role from the DORLELIO source.
    /// </summary>
    private static ContactDTO Contact(PersonType role, string email) => new()
    {
        LastName = "Huber", Email = email, PersonType = role,
        ContactFieldSettings = new()
        {
            new() { FieldType = ContactFieldType.FirstName, IsRequiredGeneral = true, CurrentRequestSource = RequestSource.DORLELIO },
            new()
            {
                FieldType = ContactFieldType.Email, FieldContentType = FieldContentType.Email, CurrentRequestSource = RequestSource.DORLELIO,
                ContactFieldSettingRequirements = new() { new() { PersonType = PersonType.Orderer, RequestSource = RequestSource.DORLELIO, IsRequired = true } },
            },
        },
    };

    [Theory]
    [InlineData(PersonType.None, "info@huber.de", nameof(ContactDTO.FirstName), "Geben Sie einen Vornamen an.")]
    [InlineData(PersonType.Orderer, "info@huber.de", nameof(ContactDTO.FirstName), null)]
    [InlineData(PersonType.Orderer, " ", nameof(ContactDTO.Email), "Geben Sie eine E-Mail an.")]
    [InlineData(PersonType.MainGuest, "huber", nameof(ContactDTO.Email), null)]
    [InlineData(PersonType.Orderer, "huber", nameof(ContactDTO.Email), "Bitte geben Sie eine gültige E-Mail an.")]
    public void Contact_fields_follow_the_settings_for_the_role(PersonType role, string email, string member, string error)
    {
        // The cases expect a first-name error for role None but none for the orderer. A blank
        // e-mail counts as missing. A malformed e-mail is reported for the orderer but not for the
        // main guest.
        Assert.Equal(error, Errors(Contact(role, email), member).SingleOrDefault());
    }

    [Theory]
    [InlineData(ChannelmanagerSystems.Dirs21, nameof(ChannelmanagerDTO.ExternalHotelId), "12a", "Value is not valid - only integer values are allowed")]
    [InlineData(ChannelmanagerSystems.HrsDestination, nameof(ChannelmanagerDTO.ExternalObjectId), " ", "Value is required")]
    [InlineData(ChannelmanagerSystems.Tomas, nameof(ChannelmanagerDTO.AuthenticationClient), null, "Value is required")]
    [InlineData(ChannelmanagerSystems.Google, nameof(ChannelmanagerDTO.MarketCodeId), null, null)]
    [InlineData(ChannelmanagerSystems.Expedia, nameof(ChannelmanagerDTO.FallbackArticleId), null, null)]
    [InlineData(ChannelmanagerSystems.Booking, nameof(ChannelmanagerDTO.FallbackArticleId), null, "Value is required")]
    public void Channel_manager_settings_need_what_their_system_needs(ChannelmanagerSystems system, string member, string text, string error)
    {
        // Both external ids get valid values so that only the member under test can produce a
        // message. A null text leaves the property as constructed.
        var channel = new ChannelmanagerDTO { Id = Guid.NewGuid(), System = system, ExternalHotelId = "4711", ExternalObjectId = "H1" };
        if (text != null) typeof(ChannelmanagerDTO).GetProperty(member)!.SetValue(channel, text);

        Assert.Equal(error, Errors(channel, member).SingleOrDefault());
        // A bare record carrying only the system is expected to give no message for the member,
        // even in the cases where the filled record does.
        Assert.Empty(Errors(new ChannelmanagerDTO { System = system }, member));
    }

    [Theory]
    [InlineData(RegistrationSystem.AVS, nameof(RegistrationDTO.CompanyNumber), "12a", "Value is not valid - only integer values are allowed")]
    [InlineData(RegistrationSystem.Bayerwaldmedia, nameof(RegistrationDTO.CompanyNumber), " ", "Value is required")]
    [InlineData(RegistrationSystem.Feratel, nameof(RegistrationDTO.CommuneId), "4711", null)]
    [InlineData(RegistrationSystem.Feratel, nameof(RegistrationDTO.CommuneId), "47-11", "Value is not valid - only integer values are allowed")]
    [InlineData(RegistrationSystem.AVS, nameof(RegistrationDTO.User), "12a", "Value is not valid - only integer values are allowed")]
    [InlineData(RegistrationSystem.AVS, nameof(RegistrationDTO.User), " ", "Value is required")]
    public void Registration_numbers_are_required_and_integer_where_the_system_needs(RegistrationSystem system, string member, string text, string error)
    {
        var registration = new RegistrationDTO { Id = Guid.NewGuid(), System = system };
        typeof(RegistrationDTO).GetProperty(member)!.SetValue(registration, text);

        // The attribute receives only the value. The record, and through it the system, reaches
        // the attribute through the context, and a null result means the value passed.
        var result = new RegistrationValidationAttribute().GetValidationResult(text, new ValidationContext(registration) { MemberName = member });

        Assert.Equal(error, result?.ErrorMessage);
    }
}
