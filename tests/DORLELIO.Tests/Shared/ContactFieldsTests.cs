/*
 * Checks the contact field service, resolved through AddAddressProxies in a fresh scope, which
 * merges field settings with a contact's stored values and per-role requirements. Custom fields
 * become typed, labelled entries only when visible for the role and request source; standard
 * fields get visible and required flags keyed by the field type's name.
 */
using DORLELIO.Shared.AddressModule.Extensions;
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.AddressModule.Contacts;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ContactFieldsTests
{
    private readonly IContactFieldService service = new ServiceCollection().AddAddressProxies().BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<IContactFieldService>();

    /// <summary>
    /// Builds a custom field shown in general, whose visibility and requirement apply only to
    /// orderers coming from DORLELIO requests.
    /// </summary>
    private static ContactFieldSettingDTO Custom(string name, FieldContentType type, string config, bool visible, bool required) => new()
    {
        Id = Guid.NewGuid(), FieldType = ContactFieldType.Custom, Name = name, FieldContentType = type, ConfigValue = config, IsVisibleGeneral = true,
        ContactFieldSettingRequirements = new() { new() { PersonType = PersonType.Orderer, RequestSource = RequestSource.DORLELIO, IsVisible = visible, IsRequired = required } },
    };

    [Fact]
    public void Custom_fields_of_a_contact_are_filled_from_their_visible_settings()
    {
        var option = Guid.NewGuid();
        var settings = new List<ContactFieldSettingDTO>
        {
            Custom("Anreise mit", FieldContentType.Dropdown, $"[{{\"Id\":\"{option}\",\"Value\":\"Bahn\"}}]", true, false),
            Custom("Rabatt", FieldContentType.Number, "2", true, true),
            Custom("Intern", FieldContentType.Text, null, false, false),
        };
        // Pairs each setting by index with a stored value: the dropdown option's id, a decimal
        // string and free text.
        var contact = new ContactDTO { ContactToContactCustomFields = settings.Select((s, i) => new ContactToContactCustomFieldDTO
            { ContactFieldSettingId = s.Id, Value = new[] { option.ToString(), "3.14159", "x" }[i] }).ToList() };

        var fields = service.GetCustomFieldsFromContact(settings, contact, PersonType.Orderer, RequestSource.DORLELIO);

        // The "Intern" field, hidden for orderers, is left out, and the rest keep the settings'
        // order.
        Assert.Equal(new[] { "Anreise mit", "Rabatt" }, fields.Select(f => f.Label));
        Assert.Equal(option, fields[0].GuidValue);
        Assert.Equal("Bahn", Assert.Single(fields[0].ContactCustomFieldConfig.DropdownItems).Value);
        // The stored 3.14159 comes back with two places, the number given as that field's config.
        Assert.Equal((3.14m, true), (fields[1].DecimalValue, fields[1].IsRequired));

        // A dropdown whose options are not set yet lists with no options.
        var unset = Custom("Zimmerwunsch", FieldContentType.Dropdown, null, true, false);
        var unsetFields = service.GetCustomFieldsFromContact(new() { unset }, new ContactDTO { ContactToContactCustomFields = new() { new() { ContactFieldSettingId = unset.Id } } }, PersonType.Orderer, RequestSource.DORLELIO);
        Assert.Empty(Assert.Single(unsetFields).ContactCustomFieldConfig.DropdownItems);
    }

    [Theory]
    [InlineData(PersonType.None, true, false)]
    [InlineData(PersonType.Orderer, false, true)]
    [InlineData(PersonType.MainGuest, false, false)]
    public void Contacts_without_role_use_the_general_flags_and_roles_their_requirement(PersonType role, bool visible, bool required)
    {
        var settings = new List<ContactFieldSettingDTO> { new()
        {
            FieldType = ContactFieldType.Email, IsVisibleGeneral = true,
            ContactFieldSettingRequirements = new() { new() { PersonType = PersonType.Orderer, RequestSource = RequestSource.DORLELIO, IsRequired = true } },
        } };

        // A contact with no role gets the general visibility and no requirement; an orderer is
        // required but hidden because its requirement row leaves IsVisible false; a main guest has
        // no requirement row and gets neither flag.
        var display = service.GetVisibleAndRequiredDictionary(settings, role, new(), RequestSource.DORLELIO)["Email"];

        Assert.Equal((visible, required), (display.IsVisible, display.IsRequired));
    }
}
