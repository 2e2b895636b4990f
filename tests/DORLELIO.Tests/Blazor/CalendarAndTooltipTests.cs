/*
 * Renders the calendar view and the invoice-items dropdown with bUnit and checks their markup. The
 * calendar tests pass a date range and count month headers, filled day cells and active day cells.
 * The dropdown test renders three invoice items against an EditContext, edits one night's price
 * and reads back both the input and the changed item.
 */
using Bunit;
using DORLELIO.Blazor.Shared.Components;
using DORLELIO.Blazor.Shared.ToolTips.InvoiceItemsDropdown;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components.Forms;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>The calendar view and the invoice-items dropdown tooltip.</summary>
[Collection("Blazor")]
public class CalendarAndTooltipTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    [Fact]
    public void CalendarView_ShowsEachMonthOfTheRange_WithTheRangeDaysActive()
    {
        // The range runs from 30 Dec 2023 to 2 Feb 2024, so three months are shown. DateTo carries
        // a time of day, yet 2 Feb is still expected to be active.
        var view = Render<STCalenderView>(p => p.Add(c => c.DateFrom, new DateTime(2023, 12, 30)).Add(c => c.DateTo, new DateTime(2024, 2, 2, 10, 0, 0)));
        Assert.Equal(new[] { "December -  2023", "January -  2024", "February -  2024" }, view.FindAll(".month-year").Select(m => m.TextContent));
        // Non-empty cells are the days of the shown months: 31 (December) + 31 (January) + 29
        // (February 2024 is a leap year) = 91. Empty cells are the padding before each month's
        // first weekday.
        Assert.Equal(31 + 31 + 29, view.FindAll(".days li:not(:empty)").Count);
        // The active cells are 30–31 December, all of January and 1–2 February: 2 + 31 + 2 = 35.
        Assert.Equal(2 + 31 + 2, view.FindAll(".days li.active").Count);
        // Find returns the first match in document order, so December's 30th must come before the
        // other months' days.
        Assert.Equal("30", view.Find(".days li.active").TextContent);
    }

    [Fact]
    public void CalendarView_PutsTheFirstUnderItsWeekday_AndMarksTheArrivalDay()
    {
        // 1 March 2024 is a Friday, and four empty cells are expected before it, so weeks start on
        // Monday. The 14:00 arrival time does not drop the 1st from the active days.
        var view = Render<STCalenderView>(p => p.Add(c => c.DateFrom, new DateTime(2024, 3, 1, 14, 0, 0)).Add(c => c.DateTo, new DateTime(2024, 3, 3)));
        Assert.Equal(new[] { "", "", "", "", "1" }, view.FindAll(".days li").Take(5).Select(d => d.TextContent));
        Assert.Equal(new[] { "1", "2", "3" }, view.FindAll(".days li.active").Select(d => d.TextContent));
    }

    /// <summary>
    /// Every item lands at noon on the given June 2024 day with the Anreisetag rhythm, so the
    /// dropdown groups the items by that day.
    /// </summary>
    private static InvoiceItemDTO Item(string name, int day, decimal price) => new()
    {
        ArticleName = name, Price = price, ServiceDate = new DateTime(2024, 6, day, 12, 0, 0), ArticleIntervalRhythm = IntervalRhythm.Anreisetag,
    };

    [Fact]
    public void InvoiceItemsDropdown_ListsTheNights_AndANewNightPriceGoesIntoThatNightsLogis()
    {
        // There are two nights: on the 10th, Logis costs 100. On the 11th, Logis costs 100 and
        // Parken costs 20.
        var items = new List<InvoiceItemDTO> { Item("Logis", 10, 100m), Item("Logis", 11, 100m), Item("Parken", 11, 20m) };
        var dropdown = Render<InvoiceItemsDropdown>(p => p.AddCascadingValue(new EditContext(items)).Add(c => c.InvoiceItems, items));
        var inputs = dropdown.FindAll("input");
        // The bold elements alternate, and the even indices hold the night labels in day.month.
        // form.
        Assert.Equal(new[] { "10.06.", "11.06." }, dropdown.FindAll("b").Select(b => b.TextContent).Where((_, i) => i % 2 == 0));
        // Each night's input shows the sum of that day's prices: 100 on the 10th, and 100 + 20 =
        // 120 on the 11th.
        Assert.Equal(new[] { 100m, 120m }, inputs.Select(i => decimal.Parse(i.GetAttribute("value"))));

        inputs[1].Change("150");
        // The input is looked up again because a render may have replaced it. The edit is applied
        // on focus-out, not on change.
        dropdown.FindAll("input")[1].TriggerEvent("onfocusout", new Microsoft.AspNetCore.Components.Web.FocusEventArgs());
        // The new night total goes into that night's Logis item: 150 − 20 (Parken) = 130. Parken
        // is left at 20.
        Assert.Equal(130m, items[1].Price);
        // The re-render is awaited, since the input shows the new total only after it.
        dropdown.WaitForAssertion(() => Assert.Equal(150m, decimal.Parse(dropdown.FindAll("input")[1].GetAttribute("value"))));

        // The same items rendered with IsReadOnly must disable every input.
        var readOnly = Render<InvoiceItemsDropdown>(p => p.AddCascadingValue(new EditContext(items)).Add(c => c.InvoiceItems, items).Add(c => c.IsReadOnly, true));
        Assert.All(readOnly.FindAll("input"), i => Assert.True(i.HasAttribute("disabled")));
    }
}
