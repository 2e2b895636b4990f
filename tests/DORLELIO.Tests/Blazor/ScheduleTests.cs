/*
 * Tests the reservation schedule's date-range table in two ways. A drag helper drives the
 * selection organizer service directly, as cells would. ScheduleAsync renders the table with one
 * room group whose two rows are filled by callbacks. The constructor adds Ant Design, the modules
 * and SignIn before anything is resolved. The selection tests check the reported range and the
 * blocked-cell case. The schedule tests check headers, cell layout and the month switch. They also
 * check that dropping a reservation, or its arrival handle, reports a booking update with the
 * target rank through the row callback, which records it in booked.
 */
using AngleSharp.Dom;
using AntDesign;
using Bunit;
using DORLELIO.Blazor.Shared.Components.DateRangeTable;
using DORLELIO.Blazor.Shared.Enums.DateRangeTable;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>The reservation schedule's organizer services.</summary>
public class ScheduleTests : BlazorHost
{
    public ScheduleTests(BackOfficeFixture backOffice) : base(backOffice)
    {
        // All registrations happen here, ahead of the first Get in any test body.
        Services.AddAntDesign();
        AddModules();
        SignIn.Register(Services); // the reservation bars ask the client state (signed-in user) for permissions
    }

    /// <summary>
    /// Maps a day number into one fixed month, so Day(3) and Day(6) compare directly.
    /// </summary>
    private static DateOnly Day(int d) => new(2024, 6, d);

    /// <summary>Drags over one grouping as the cells do, and hands back what mouse-up reports.</summary>
    private async Task<DateRangeTableSelectionState> DragAsync(int fromDay, int toDay, bool blocked = false)
    {
        var select = Get<IDateRangeTableSelectOrganizierService>();
        var grouping = Guid.NewGuid();
        // On each change, asks the service about days 1 to 19 of one row as rendered cells would.
        // Day 5 is flagged as blocked when blocked is set. A null state is skipped.
        select.OnCellSelectionChanged += (_, state) =>
        {
            if (state == null) return;
            for (var d = 1; d < 20; d++)
                select.GetIsCellSelected(new DateRangeTableCellState { PreviousDate = Day(d).AddDays(-1), Date = Day(d), IsRoomBlocked = blocked && d == 5 },
                    null, false, "Zimmer 1", 1, grouping, state);
        };
        DateRangeTableSelectionState reported = null;
        // Down, move and up use the same rank 1 and grouping, making one drag along one row.
        select.SetMouseDown(Day(fromDay), 1, grouping);
        select.SetMouseMove(Day(toDay), 1, grouping);
        await select.SetMouseUp(false, grouping, (s, _) =>
        {
            reported = (DateRangeTableSelectionState)s;
            // Copies Data into a fresh list at report time, so the test checks the list as it was
            // handed over.
            reported.Data = ((List<object>)reported.Data).ToList();
            return Task.CompletedTask;
        });
        // Stays null when mouse-up never invokes the callback.
        return reported;
    }

    [Theory]
    [InlineData(3, 6)]
    [InlineData(6, 3)]
    public async Task Selecting_ReportsTheDraggedNightsWithAnExclusiveEnd_InEitherDirection(int from, int to)
    {
        // Dragging 3→6 and 6→3 both give From day 3 and Until day 6, so the service orders the two
        // ends itself.
        var range = await DragAsync(from, to);
        Assert.Equal((Day(3), Day(6)), (range.From, range.Until));
        // Data holds the row value "Zimmer 1" that was passed to GetIsCellSelected.
        Assert.Equal(new object[] { "Zimmer 1" }, (List<object>)range.Data);
    }

    [Fact]
    public async Task Selecting_OverABlockedCell_WarnsInsteadOfReporting()
    {
        // Day 5 lies inside 3 to 7 and is marked blocked, so mouse-up reports nothing.
        Assert.Null(await DragAsync(3, 7, blocked: true));
    }

    /// <summary>Days from ten days ahead, so the reservation may still be moved.</summary>
    private static DateOnly D(int d) => DateOnly.FromDateTime(DateTime.Now).AddDays(10 + d);

    /// <summary>
    /// Each row's OnBookingChangedAction appends the update with that row's rank. The move tests
    /// read it and clear it.
    /// </summary>
    private readonly List<(ReservationUpdateDTO Update, int Rank)> booked = new();

    /// <summary>
    /// A room category with room 101 (a reservation from D(2) to D(5)) and room 102 (a virtual-room
    /// tag blocking D(6) and D(7)), shown from D(0) on, as the reservation schedule fills it.
    /// </summary>
    private async Task<IRenderedComponent<STDateRangeTable>> ScheduleAsync(int departure = 5)
    {
        // The shown range starts from this date; the headers begin one day earlier, at D(-1).
        await Get<IDateRangeTableDateOrganizierService>().SetSelectedDate(D(0));
        var room = new ReservationRoomViewDTO
        {
            Id = Guid.NewGuid(), ReservationId = Guid.NewGuid(), RoomId = Guid.NewGuid(), RoomCategoryId = Guid.NewGuid(),
            ArrivalDate = D(2), DepartureDate = D(departure), OrdererLastName = "Huber", Adults = 2,
        };
        var tag = new DateRangeTableInfoTag { Text = "Virtuell", From = D(6), Until = D(8), InfoTagType = InfoTagType.VirtualRoom };
        var grouping = Guid.NewGuid();
        // Every row shares the grouping, enables selection and passes each cell through its fill
        // action. Booking changes are recorded and accepted by returning true.
        DateRangeTableRowDefinition Row(string title, int rank, Action<DateRangeTableCellState> fill) => new()
        {
            Title = title, Rank = rank, GroupingId = grouping, SelectionEnabled = true, Data = title,
            GetCellData = (_, cell) => { fill(cell); return cell; },
            OnBookingChangedAction = (update, r) => { booked.Add((update, r)); return Task.FromResult(true); },
        };
        var group = new DateRangeTableRowGroupDefinition { Title = "Doppelzimmer", GroupingId = grouping };
        group.RowDefinitions.Add(Row("101", 1, c =>
        {
            // The reservation is attached only to its arrival cell. Every night from arrival up
            // to, but not including, departure is marked blocked: D(2), D(3) and D(4) for the
            // default departure D(5).
            c.ReservationRoom = c.Date == room.ArrivalDate ? room : null;
            c.IsBlockedByReservation = c.Date >= room.ArrivalDate && c.Date < room.DepartureDate;
            c.BlockedByReservationRoomId = c.IsBlockedByReservation ? room.Id : null;
        }));
        group.RowDefinitions.Add(Row("102", 2, c =>
        {
            // The tag sits on D(6) and blocks D(6) and D(7), because Until D(8) is excluded.
            c.DateRangeTableInfoTag = c.Date == tag.From ? tag : null;
            c.IsRoomBlocked = c.Date >= tag.From && c.Date < tag.Until;
        }));
        return Render<STDateRangeTable>(p => p.Add(t => t.RowsDefinitions, new List<IDateRangeTableRow> { group }).Add(t => t.CanAdjustRange, true));
    }

    [Fact]
    public async Task Schedule_ShowsDayHeadersRowsReservationAndTag_AndTheMonthSwitchWidensTheRange()
    {
        var cut = await ScheduleAsync();

        // "14-Tage": the day before the selected date and 14 days on, at the wide column width.
        Assert.Equal(Enumerable.Range(-1, 15).Select(d => D(d).ToString("dd.")), cut.FindAll(".st-daterange-table-header-cell-day").Select(e => e.TextContent));
        Assert.Contains("--cell-width: 90px", cut.Find("style").TextContent);
        Assert.Equal("Doppelzimmer", cut.Find("tbody tr span").TextContent);
        // The group header row spans all 15 day columns.
        Assert.Equal("15", cut.Find("tbody tr td[colspan]").GetAttribute("colspan"));
        // Skip(1) drops the group header, leaving the rows for rooms 101 and 102.
        var rows = cut.FindAll("tbody tr").Skip(1).ToList();
        Assert.Equal(new[] { "101", "102" }, rows.Select(r => r.QuerySelector("th").TextContent));
        Assert.All(rows, r => Assert.Equal(15, r.QuerySelectorAll("td").Length));
        // Index 3 is D(2), the arrival, since column 0 is D(-1).
        var reservationCell = rows[0].QuerySelectorAll("td")[3];
        Assert.Contains("Huber", reservationCell.QuerySelector(".st-daterange-table-body-cell-reservation").TextContent);
        // Three nights, D(2) to D(5), give a bar three cells wide.
        Assert.Contains("width:calc(var(--cell-width) * 3 - 2px)", reservationCell.InnerHtml);
        // Column 7 is D(6), where the tag starts; the two blocked cells are D(6) and D(7).
        Assert.Equal("Virtuell", rows[1].QuerySelectorAll("td")[7].QuerySelector(".st-daterange-table-body-cell-tag.VirtualRoom").TextContent);
        Assert.Equal(2, rows[1].QuerySelectorAll(".st-daterange-table-body-cell-blocked").Length);

        // The right side of the range switch selects the month view.
        cut.Find(".st-switch-button-input-right").Click();

        // "Monat": up to the same day a month later, at the narrow column width.
        var days = cut.FindAll(".st-daterange-table-header-cell-day");
        Assert.Equal((D(-1).ToString("dd."), D(-1).AddMonths(1).ToString("dd.")), (days[0].TextContent, days[^1].TextContent));
        // Counts days inclusively from D(-1) to the same day one month later.
        Assert.Equal(D(-1).AddMonths(1).DayNumber - D(-1).DayNumber + 1, days.Count);
        Assert.Contains("--cell-width: 42px", cut.Find("style").TextContent);
    }

    [Theory]
    [InlineData(4, true)]   // a free cell of room 102: moved there
    [InlineData(6, false)]  // a cell the tag blocks: the drag is cancelled
    public async Task MovingAReservation_BooksItAtTheDroppedDateAndRank_UnlessTheCellIsBlocked(int day, bool moved)
    {
        var cut = await ScheduleAsync();
        // Row 2 is room 102, since row 0 is the group header. Wrapper index day+1 is D(day),
        // because the first column is D(-1).
        IElement Cell102() => cut.FindAll("tbody tr")[2].QuerySelectorAll(".st-daterange-table-body-cell-wrapper")[day + 1];

        // Pressing the reservation's tag starts moving the whole reservation.
        cut.Find(".st-daterange-table-body-cell-reservation-tag").MouseDown();
        Cell102().MouseMove();
        // While dragging, the bar is drawn one row down, in room 102's row.
        Assert.Contains("top:calc(var(--cell-height) * 1)", cut.Find(".st-daterange-table-body-cell-reservation").GetAttribute("style"));
        await Task.Delay(550); // shorter counts as a click
        Cell102().MouseUp();

        if (moved)
        {
            var (update, rank) = Assert.Single(booked);
            // The length is kept: D(2) to D(5) becomes D(4) to D(7), booked on rank 2.
            Assert.Equal((D(2), D(5), D(4), D(7), 2), (update.FromBefore, update.UntilBefore, update.From, update.Until, rank));
        }
        else
            Assert.Empty(booked);
        // After the drop, whether booked or cancelled, the bar is drawn back in its own row.
        Assert.Contains("top:calc(var(--cell-height) * 0)", cut.Find(".st-daterange-table-body-cell-reservation").GetAttribute("style"));

        // A second drag to the same cell starts afresh and is shown and booked the same way.
        booked.Clear();
        cut.Find(".st-daterange-table-body-cell-reservation-tag").MouseDown();
        Cell102().MouseMove();
        Assert.Contains("top:calc(var(--cell-height) * 1)", cut.Find(".st-daterange-table-body-cell-reservation").GetAttribute("style"));
        await Task.Delay(550);
        Cell102().MouseUp();
        // Checks only the new arrival and the rank, to show the second drag matches the first.
        Assert.Equal(moved ? new[] { (D(4), 2) } : Array.Empty<(DateOnly, int)>(), booked.Select(b => (b.Update.From, b.Rank)));
    }

    [Fact]
    public async Task DraggingTheArrival_OfAReservationPastTheShownRange_BooksTheDroppedArrival()
    {
        var cut = await ScheduleAsync(departure: 20); // the 14 days shown end at D(13)
        // The wrapper for D(4) in room 101's row.
        IElement Cell101() => cut.FindAll("tbody tr")[1].QuerySelectorAll(".st-daterange-table-body-cell-wrapper")[4 + 1];

        // Pressing the drag handle starts moving only the arrival.
        cut.Find(".st-daterange-table-body-cell-reservation-drag").MouseDown();
        Cell101().MouseMove();
        await Task.Delay(550);
        Cell101().MouseUp();

        var (update, rank) = Assert.Single(booked);
        // The arrival moves from D(2) to D(4), while the departure D(20), beyond the shown range,
        // stays as it was.
        Assert.Equal((D(2), D(4), D(20), D(20), 1), (update.FromBefore, update.From, update.UntilBefore, update.Until, rank));
    }
}
