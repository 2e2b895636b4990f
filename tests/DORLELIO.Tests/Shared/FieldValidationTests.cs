/*
 * Runs the shared library's data-annotation validators against a small model, with
 * nation-dependent rules working from a nation list held on the fixture's back office. The
 * constructor builds a provider with the shared services and an API client aimed at that back
 * office. InitializeAsync posts the nation list before each test, and Validate hands the provider
 * to the validation context so attributes can resolve services from it. A second class points the
 * static bank-code lookup address at the back office and seeds one answer per BIC.
 */
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Services.Validation;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.Core.Interfaces.Validation;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class FieldValidationTests : IClassFixture<BackOfficeFixture>, IAsyncLifetime
{
    /// <summary>
    /// The nation Ids are new on every run, so tests refer to nations only through these fields and
    /// IdOf, never by a fixed Guid.
    /// </summary>
    private static readonly Guid Germany = Guid.NewGuid(), Austria = Guid.NewGuid(), Switzerland = Guid.NewGuid(), France = Guid.NewGuid();

    // The nation list the back office serves as global data: Value holds the nation's Guid.
    private static readonly List<GlobalDataDTO> Nations = new()
    {
        new() { Name = "GER", Value = Germany.ToString() }, new() { Name = "AUT", Value = Austria.ToString() },
        new() { Name = "CHE", Value = Switzerland.ToString() }, new() { Name = "FRA", Value = France.ToString() },
    };

    private readonly IServiceProvider services;

    public FieldValidationTests(BackOfficeFixture backOffice)
    {
        var collection = new ServiceCollection().AddSharedServices();
        collection.AddHttpClient<IPMSApiClient, PMSApiClient>(c => c.BaseAddress = backOffice.BaseAddress);
        services = collection.BuildServiceProvider();
    }

    /// <summary>
    /// Runs before every test, so each test finds the same four nations on the back office
    /// whichever test posted them first.
    /// </summary>
    public async Task InitializeAsync() => await services.GetRequiredService<IPMSApiClient>().PostAsync<List<GlobalDataDTO>>(Nations, "GlobalData/Nations");

    public Task DisposeAsync() => Task.CompletedTask;

    private sealed class Customer
    {
        /// <summary>
        /// NationId is the member that NationProperty names. Guid.Empty means no nation was
        /// selected, as the VAT row with a null nation shows.
        /// </summary>
        public Guid NationId { get; set; }
        [VATValidation(NationProperty = nameof(NationId))] public string VatId { get; set; }
        [ZIPValidation(NationProperty = nameof(NationId))] public string Zip { get; set; }
        [IBANValidation] public string Iban { get; set; }
        /// <summary>
        /// Email and CardExpiry start with values the valid record relies on. The single-field
        /// tests below also expect the null members to raise nothing, so each reports only the
        /// field it sets.
        /// </summary>
        [EmailValidation] public string Email { get; set; } = "info@hotel.de";
        [DOBDate] public DateTime? Birthday { get; set; }
        [UriValidation] public string Homepage { get; set; }
        [MonthYearValidation] public string CardExpiry { get; set; } = "03.2030";
    }

    /// <summary>
    /// A null nation gives Guid.Empty, and a name missing from Nations makes Single throw.
    /// </summary>
    private static Guid IdOf(string nation) =>
        nation == null ? Guid.Empty : Guid.Parse(Nations.Single(n => n.Name == nation).Value);

    private List<string> Validate(object model)
    {
        var results = new List<ValidationResult>();
        // Passing true for validateAllProperties runs every property attribute, not only Required.
        // The provider passed in is where the attributes can resolve services from.
        Validator.TryValidateObject(model, new ValidationContext(model, services, null), results, true);
        return results.Select(r => r.ErrorMessage).ToList();
    }

    [Fact]
    public void A_customer_record_is_checked_field_by_field()
    {
        // Every field holds a value meant to pass, with the birthday 30 years back from today.
        var valid = new Customer { NationId = Germany, VatId = "DE 136 695 976", Zip = "80331", Iban = "DE89 3704 0044 0532 0130 00",
            Birthday = DateTime.Today.AddYears(-30), Homepage = "www.hotel.de" };
        // Seven fields differ from the valid record: the last digit of the VAT ID and the IBAN, a
        // four-digit zip, an email without a dot after the @, a birthday ten years back, a
        // homepage without a domain, and an expiry month without its leading zero.
        var invalid = new Customer { NationId = Germany, VatId = "DE136695977", Zip = "8033", Iban = "DE89 3704 0044 0532 0130 01",
            Email = "info@hotel", Birthday = DateTime.Today.AddYears(-10), Homepage = "hotel", CardExpiry = "3.2030" };

        Assert.Empty(Validate(valid));
        // Seven messages for seven changed fields, which amounts to one message per field.
        Assert.Equal(7, Validate(invalid).Count);
    }

    [Theory]
    [InlineData("AUT", "ATU13585627", null)]
    [InlineData("AUT", "ATU13585628", "Invalid Vat ID (Checknumber failed)")]
    [InlineData("CHE", "CHE123456789", null)]
    [InlineData("GER", "DE12345678", "Invalid Vat ID")]
    [InlineData("FRA", "FR40303265045", "Vat ID is not valid (ErrNo 1)")]
    [InlineData(null, "DE136695976", "No Country selected for validation of Vat ID")]
    public void Vat_id_follows_the_rule_of_the_selected_nation(string nation, string vatId, string error)
    {
        // Only VatId is set besides NationId, so at most one message can come from this model.
        var customer = new Customer { NationId = IdOf(nation), VatId = vatId };

        // SingleOrDefault gives null for a valid ID, matching the rows with a null error, and
        // throws if more than one message arises.
        Assert.Equal(error, Validate(customer).SingleOrDefault());
    }

    [Theory]
    [InlineData("CHE", "8001", true)]
    [InlineData("AUT", "10100", false)]
    [InlineData("FRA", "75001", false)]
    public void Zip_length_depends_on_the_nation(string nation, string zip, bool valid)
    {
        // By the rows, four digits pass for CHE, while five digits fail for AUT and also for FRA.
        var customer = new Customer { NationId = IdOf(nation), Zip = zip };

        Assert.Equal(valid, Validate(customer).Count == 0);
    }

    [Fact]
    public void ListCompare_finds_a_new_entry_that_repeats_a_saved_one()
    {
        // Resolved through SharedServices, not through this class's provider.
        var service = SharedServices.Get<IListCompareValidationService>();
        var saved = new ContractInterruptionDTO { Id = Guid.NewGuid(), StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 1, 5) };
        // The repeated entry has no Id, like a new entry, but the same dates as the saved one. The
        // other entry differs only in EndDate.
        var repeated = new ContractInterruptionDTO { StartDate = saved.StartDate, EndDate = saved.EndDate };
        var other = new ContractInterruptionDTO { StartDate = saved.StartDate, EndDate = new DateTime(2024, 1, 6) };

        // A new entry with the same dates as a saved one makes the list invalid, while changing
        // one date makes it valid again.
        Assert.False(service.ValidateList(new List<ContractInterruptionDTO> { saved, repeated }));
        Assert.True(service.ValidateList(new List<ContractInterruptionDTO> { saved, other }));
    }
}

public class BankCodeLookupTests : IClassFixture<BackOfficeFixture>
{
    private readonly BackOfficeFixture backOffice;

    public BankCodeLookupTests(BackOfficeFixture backOffice)
    {
        this.backOffice = backOffice;
        // BankCodeLookupAddress is static, so once any test of this class has been constructed the
        // setting applies to every SWIFT check in the process.
        ValidationHelpers.BankCodeLookupAddress = backOffice.BaseAddress + "bankcodes/";
    }

    private sealed class Payee
    {
        [SWIFTValidation] public string Bic { get; set; }
    }

    [Theory]
    [InlineData("DEUTDEFFXXX", "{\"bank_code\":{\"bic\":\"DEUTDEFFXXX\"}}", null)]
    [InlineData("NOSUCHBKXXX", "{\"msg\":\"Bankcode unknown\"}", "Invalid BIC")]
    [InlineData("DEUTDEFF", null, "Bitte geben sie eine 11-stellige BIC ein, die letzten 3 stellen sind immer XXX")]
    public async Task Swift_code_is_looked_up_at_the_configured_address(string bic, string answer, string error)
    {
        // A null answer seeds nothing. The eight-character row is expected to fail on length,
        // whatever the back office holds.
        if (answer != null)
        {
            using var http = new HttpClient { BaseAddress = backOffice.BaseAddress };
            // The back office then serves this body under bankcodes/{bic}.json, where the test
            // expects the lookup to ask.
            await http.PostAsync($"bankcodes/{bic}.json", new StringContent(answer));
        }
        var payee = new Payee { Bic = bic };
        var results = new List<ValidationResult>();

        // No service provider is passed here; this attribute takes its lookup address from the
        // static setting made in the constructor.
        Validator.TryValidateObject(payee, new ValidationContext(payee), results, true);

        Assert.Equal(error, results.SingleOrDefault()?.ErrorMessage);
    }

    [Fact]
    public async Task A_lookup_that_fails_does_not_answer_with_the_code_checked_before()
    {
        using var http = new HttpClient { BaseAddress = backOffice.BaseAddress };
        await http.PostAsync("bankcodes/COBADEFFXXX.json", new StringContent("{\"bank_code\":{\"bic\":\"COBADEFFXXX\"}}"));

        // This code has a positive answer seeded just above.
        Assert.True(ValidationHelpers.CheckSwiftForValid("COBADEFFXXX"));
        // This code has no answer on the back office and must come out false instead of carrying
        // over the result of the previous check.
        Assert.False(ValidationHelpers.CheckSwiftForValid("UNANSWERXXX"));
    }
}
