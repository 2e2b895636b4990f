/*
 * Defines one row of the date range table: title and header, background, area and grouping ids,
 * rank, row data, selection and collapse callbacks, a per-cell data callback, child rows and a
 * booking-change callback. The header comes from CustomSTDateRangeRoHeader when that is set,
 * otherwise from a default header component built from Title.
 */
using Microsoft.AspNetCore.Components;
using DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using System;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Models.DateRangeTable;

public class DateRangeTableRowDefinition : IDateRangeTableRow
{
    public string Title { get; set; }
    /// <summary>
    /// Evaluated on each read, so the default fragment captures Title as it is at that moment;
    /// changing Title later only affects fragments read afterwards.
    /// </summary>
    public RenderFragment STDateRangeRowHeader => CustomSTDateRangeRoHeader != null ? CustomSTDateRangeRoHeader : CreateDynamicComponent(Title);
    public RenderFragment CustomSTDateRangeRoHeader { get; set; } = null;
    public string Background { get; set; }
    public bool AreaIsOriginNode { get; set; }
    public Guid? AreaId { get; set; }
    public Guid GroupingId { get; set; }
    public bool SelectionEnabled { get; set; }
    public int Rank { get; set; }
    public object Data { get; set; }
    public Func<object, bool, Task> OnSelectAction { get; set; } = null;
    public bool IsCollapsed { get; set; } = false;
    public bool CanNotCollapse { get; set; } = false;
    public Func<object, bool, Task> OnCollapseFunction { get; set; } = null;
    public Func<DateRangeTableRowDefinition, DateRangeTableCellState, DateRangeTableCellState> GetCellData { get; set; }
    public List<DateRangeTableRowDefinition> RowDefinitions { get; set; }
    public Func<ReservationUpdateDTO, int, Task<bool>> OnBookingChangedAction { get; set; } = null;

    private RenderFragment CreateDynamicComponent(string title)
    {
        return (builder) =>
        {
            // Sequence numbers 0 and 1 are fixed render-tree positions; Blazor diffing relies on
            // them staying the same across renders.
            builder.OpenComponent(0, typeof(STDateRangeRowHeaderDefaultTemplate));
            builder.AddAttribute(1, nameof(STDateRangeRowHeaderDefaultTemplate.Title), title);
            builder.CloseComponent();
        };
    }
}
