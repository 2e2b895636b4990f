/*
 * Checks the invoice item unit and item list extensions: turning an article into dated items over
 * a 10–12 June stay, moving Logis prices to meet a new total or night price, and building a
 * modification invoice.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Modules.Accounting.Interfaces;
using DORLELIO.Tests.Support;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class InvoiceItemsTests
{
    private readonly IInvoiceItemsUnit unit = SharedServices.Get<IInvoiceItemsUnit>();
    private static readonly DateOnly Arrival = new(2024, 6, 10), Departure = new(2024, 6, 12);

    private static ArticleDTO Article(FastBookingInterval interval, IntervalRhythm rhythm) =>
        new() { Id = Guid.NewGuid(), Name = "Frühstück", Price = 15m, FastBookingInterval = interval, BookingOption = rhythm };

    [Fact]
    public void Fast_booking_books_each_day_of_the_stay_and_prices_the_nights()
    {
        // Two adults plus one child give three persons; the 11 June night's 45 over those three
        // gives the 15 asserted below.
        var items = unit.CreateInvoiceItemsForFastBookingArticleAndDateRange(Article(FastBookingInterval.PerPerson, IntervalRhythm.Täglich),
            Arrival, Departure, 2, new List<ReservationRoomChildLevelDTO> { new() { ChildLevelId = Guid.NewGuid(), Amount = 1 } }, null, null, Guid.NewGuid());

        Assert.Equal(6, items.Count);
        Assert.Equal(new[] { 90m, 45m }, items.GetNights().Select(n => n.Price));
        Assert.Equal(15m, items.GetPriceForNight(Arrival.AddDays(1), 3));
    }

    [Theory]
    [InlineData(IntervalRhythm.Einmalig, new[] { "2024-06-10" })]
    [InlineData(IntervalRhythm.Anreisetag, new[] { "2024-06-10", "2024-06-11" })]
    [InlineData(IntervalRhythm.Abreisetag, new[] { "2024-06-11", "2024-06-12" })]
    public void Booking_option_decides_the_booked_days(IntervalRhythm rhythm, string[] days)
    {
        // For this two-night stay, Einmalig books the 10th only, Anreisetag the 10th and 11th,
        // Abreisetag the 11th and 12th.
        var items = unit.CreateInvoiceItemsForFastBookingArticleAndDateRange(Article(FastBookingInterval.PerRoom, rhythm), Arrival, Departure, 2, new(), null, null, null);

        Assert.Equal(days.Select(DateOnly.Parse), items.Select(i => DateOnly.FromDateTime(i.ServiceDate!.Value)));
    }

    [Fact]
    public void An_article_of_limited_validity_is_billed_only_on_the_days_of_its_periods()
    {
        var article = Article(FastBookingInterval.PerRoom, IntervalRhythm.Täglich);
        article.HasLimitedValidity = true;
        article.ArticleValidityPeriods = new() { new() { ValidFrom = new(2024, 6, 1), ValidTo = new(2024, 6, 11) } };

        // The validity period ends on 11 June, so the departure day gets no item; dates are read
        // from PackageItemDate here.
        var items = unit.CreateInvoiceItemsForArticleAndDateRange(article, Arrival, Departure, 2, new(), null, null, null);

        Assert.Equal(new DateOnly?[] { Arrival, Arrival.AddDays(1) }, items.Select(i => i.PackageItemDate));
    }

    private static InvoiceItemDTO Item(string name, int day, decimal price) => new()
    {
        ArticleName = name, Price = price, ServiceDate = new DateTime(2024, 6, day, 12, 0, 0), ArticleIntervalRhythm = IntervalRhythm.Anreisetag,
    };

    [Fact]
    public void Logis_takes_up_what_a_new_total_or_night_price_leaves()
    {
        var items = new List<InvoiceItemDTO> { Item("Logis", 10, 100m), Item("Logis", 11, 100m), Item("Logis", 12, 100m), Item("Parken", 11, 20m) };

        // Parken's 20 stays, leaving 301 for the three Logis items: 100.333… each, with the
        // leftover cent on the first so they sum to 301.
        items.AdjustLogisByTotalPrice(321m);
        Assert.Equal(new[] { 100.34m, 100.33m, 100.33m }, items.Take(3).Select(i => i.Price));

        // With Parken's 20 on the 11th, a night price of 150 leaves 130 for Logis, and
        // GetPriceForNight then reports the whole 150.
        items.AdjustLogisForNight(new DateOnly(2024, 6, 11), 150m);
        Assert.Equal(130m, items[1].Price);
        Assert.Equal(150m, items.GetPriceForNight(new DateOnly(2024, 6, 11)));
    }

    [Fact]
    public void A_modification_invoice_reverses_the_items_and_adds_the_new_ones()
    {
        var invoice = new InvoiceDTO { InvoiceItems = new() { Item("Logis", 10, 100m), Item("Parken", 10, 20m) } };
        invoice.InvoiceItems[0].Quantity = 2;

        // Each original item is reversed at its old price with its quantity negated, including the
        // Logis quantity of 2, and then the new Logis at 90 is added once.
        var modification = invoice.CreateModificationInvoiceDTO(new() { Item("Logis", 10, 90m) }, new(), new DateTime(2024, 6, 12));

        Assert.Equal(new[] { (-2d, 100m), (-1d, 20m), (1d, 90m) }, modification.InvoiceItems.Select(i => (i.Quantity, i.Price)));
    }
}
