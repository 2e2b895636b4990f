using AntDesign;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using DORLELIO.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>Job 21: the reservation schedule's organizer services.</summary>
public class ScheduleTests : BlazorHost
{
    public ScheduleTests(BackOfficeFixture backOffice) : base(backOffice) => Services.AddAntDesign();

    private static DateOnly Day(int d) => new(2024, 6, d);

    /// <summary>Drags over one grouping as the cells do, and hands back what mouse-up reports.</summary>
    private async Task<DateRangeTableSelectionState> DragAsync(int fromDay, int toDay, bool blocked = false)
    {
        var select = Get<IDateRangeTableSelectOrganizierService>();
        var grouping = Guid.NewGuid();
        select.OnCellSelectionChanged += (_, state) =>
        {
            if (state == null) return;
            for (var d = 1; d < 20; d++)
                select.GetIsCellSelected(new DateRangeTableCellState { PreviousDate = Day(d).AddDays(-1), Date = Day(d), IsRoomBlocked = blocked && d == 5 },
                    null, false, "Zimmer 1", 1, grouping, state);
        };
        DateRangeTableSelectionState reported = null;
        select.SetMouseDown(Day(fromDay), 1, grouping);
        select.SetMouseMove(Day(toDay), 1, grouping);
        await select.SetMouseUp(false, grouping, (s, _) =>
        {
            reported = (DateRangeTableSelectionState)s;
            reported.Data = ((List<object>)reported.Data).ToList();
            return Task.CompletedTask;
        });
        return reported;
    }

    [Theory]
    [InlineData(3, 6)]
    [InlineData(6, 3)]
    public async Task Selecting_ReportsTheDraggedNightsWithAnExclusiveEnd_InEitherDirection(int from, int to)
    {
        var range = await DragAsync(from, to);
        Assert.Equal((Day(3), Day(6)), (range.From, range.Until));
        Assert.Equal(new object[] { "Zimmer 1" }, (List<object>)range.Data);
    }

    [Fact]
    public async Task Selecting_OverABlockedCell_WarnsInsteadOfReporting()
    {
        Assert.Null(await DragAsync(3, 7, blocked: true));
    }
}
