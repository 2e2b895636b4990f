/*
 * Checks the DATEV and event manager validators by building small DTOs and counting or reading the
 * errors that Validate returns. Client sets four-digit ledger accounts, with either a fixed debtor
 * account or a debtor range, so debtor accounts need five digits.
 */
using DORLELIO.Shared.Core.DATEVModule.Validation;
using DORLELIO.Shared.Core.DTOs.DATEVModule.DatevAuth;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.RentalDurations;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;
using DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers;
using DORLELIO.Shared.EventmanagerModule.Validation;
using DORLELIO.Shared.EventmanagerModule.Validation.EventPricelist;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ModuleValidatorTests
{
    private static ClientInfoDTO Client(bool fixedDebtor, int start = 0, int end = 0) => new()
    {
        AccountingNumberLength = 4, AccountingNumberInvoices = 1200, AccountingNumberCashJournal = 1000,
        AccountingNumberDebtorFixed = fixedDebtor, AccountingNumberDebtor = fixedDebtor ? "10000" : null,
        AccountingNumberDebtorsRangeStart = start, AccountingNumberDebtorsRangeEnd = end,
    };

    [Fact]
    public void Datev_client_needs_accounts_of_the_ledger_length()
    {
        Assert.True(new ClientInfoDTOValidator().Validate(Client(true)).IsValid);
        // The range 10000–69999 is valid because both ends have the ledger length 4 plus one
        // digit.
        Assert.True(new ClientInfoDTOValidator().Validate(Client(false, 10000, 69999)).IsValid);
    }

    [Theory]
    [InlineData(69999, 10000, "Kontenbereich (von) muss kleiner sein als 'bis'")]
    [InlineData(1000, 69999, "Länge der KontoNr. (von) muss der Sachkontenlänge +1 (5) entsprechen")]
    public void Datev_debtor_range_must_be_ordered_and_one_digit_longer(int start, int end, string firstError)
    {
        // Only the first error is compared: a reversed range reports its order first, and 1000 has
        // four digits where five are needed.
        Assert.Equal(firstError, new ClientInfoDTOValidator().Validate(Client(false, start, end)).Errors[0].ErrorMessage);
    }

    [Theory]
    [InlineData(MissingAccountingNumberType.Article, "8400", true)]
    [InlineData(MissingAccountingNumberType.PaymentMethod, "840", false)]
    [InlineData(MissingAccountingNumberType.Article, " ", true)]
    public void Missing_accounting_numbers_are_checked_per_entry(MissingAccountingNumberType type, string number, bool valid)
    {
        // A four-digit article number passes and a three-digit payment method number fails; a
        // blank article number passes as well.
        var numbers = new MissingAccountingNumbersDTO { MissingNumbers = new() { new() { AccountingType = type, AccountingNumber = number, AccountingNumberLength = 4 } } };

        Assert.Equal(valid, new MissingAccountingNumbersDTOValidator().Validate(numbers).IsValid);
    }

    [Theory]
    [InlineData(2, 10, "2024-05-01", "2024-06-01", 0)]
    [InlineData(10, 10, "2024-06-01", "2024-05-01", 3)]
    [InlineData(0, 0, null, null, 3)]
    public void Venue_needs_occupancy_limits_and_ordered_dates(int min, int max, string from, string to, int errors)
    {
        var venue = new VenueDTO { Name = "Saal", MinimumOccupancy = min, MaximumOccupancy = max,
            AvailabilityStartDate = from == null ? null : DateOnly.Parse(from), AvailabilityEndDate = to == null ? null : DateOnly.Parse(to) };

        // Equal limits with an end date before the start, and zero limits with no dates, each
        // yield three errors.
        Assert.Equal(errors, new VenueDTOValidator().Validate(venue).Errors.Count);
    }

    [Theory]
    [InlineData(new[] { 60, 120, 240 }, true)]
    [InlineData(new[] { 120, 60, 120 }, false)]
    public void Rental_duration_intervals_must_not_share_an_end(int[] ends, bool valid)
    {
        // The failing case repeats the end 120; the valid case's ends are distinct and ascending.
        var duration = new RentalDurationDTO { Name = "Tag", RentalDurationEntries = ends.Select(e => new RentalDurationEntryDTO { IntervalEnd = e }).ToList() };

        Assert.Equal(valid, new RentalDurationDTOValidator().Validate(duration).IsValid);
    }

    [Theory]
    [InlineData(1, 0, 2, 1, 0)]
    [InlineData(1, 0, 0, 1, 2)]
    [InlineData(1, -1, 2, 1, 1)]
    [InlineData(0, 2, 0, 1, 1)]
    [InlineData(1, 2, 0, -1, 3)]
    public void Event_search_needs_rooms_some_guests_and_a_future_range(int rooms, int adults, int children, int startInDays, int errors)
    {
        var start = DateTime.Today.AddDays(startInDays);
        // A start one day back also ends an hour before it, so the last row expects three errors;
        // children alone count as guests, while no guests at all gives two errors.
        var request = new EventSearchRequest { NumberOfRequestedRoom = rooms, NumberOfRequestedAdultGuest = adults, NumberOfRequestedChildGuest = children,
            SearchBookingRanges = new() { new() { RequestedBookingRangeStartUTC = start, RequestedBookingRangeEndUTC = start.AddHours(startInDays < 0 ? -1 : 4) } } };

        Assert.Equal(errors, new EventSearchRequestValidator().Validate(request).Errors.Count);
    }

    [Theory]
    [InlineData(5, true)]
    [InlineData(3, false)]
    public void Room_price_tiers_must_not_overlap_within_each_venue(int secondTierFrom, bool valid)
    {
        var hall = Guid.NewGuid();
        var garden = Guid.NewGuid();
        EventPriceDefinitionDTO Tier(Guid venue, int from, int to) => new()
        {
            VenueId = venue, PersonPriceholdThresholdFrom = from, PersonPriceholdThresholdTo = to,
            IsPersonThresholdPricingEnabled = true, IsIndividualRoomPricingEnabled = true,
        };
        // Overlap is checked per venue: hall tiers 1–5 and 5–10 share only the boundary 5 and
        // pass, while garden tiers 1–5 and 3–10 overlap on 3–5 and fail.
        var package = new EventPricelistRatePackageDTO { PriceDefinitions = new() { Tier(hall, 1, 5), Tier(hall, 5, 10), Tier(garden, 1, 5), Tier(garden, secondTierFrom, 10) } };

        Assert.Equal(valid, new EventPricelistRatePackageDTOValidator().Validate(package).IsValid);
    }
}
