/*
 * Groups row definitions under a grouping id, with a title, background, an optional action with
 * its icon and an optional child component. The constructor starts RowDefinitions as an empty
 * list, so rows can be added at once.
 */
using Microsoft.AspNetCore.Components;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using System;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Models.DateRangeTable;

public class DateRangeTableRowGroupDefinition : IDateRangeTableRow
{
	public DateRangeTableRowGroupDefinition()
	{
        RowDefinitions = new List<DateRangeTableRowDefinition>();
	}
	public Guid GroupingId { get; set; }
    public string Title { get; set; }
    public string Background { get; set; }
    public Func<object, bool, Task> Action { get; set; } = null;
    public string ActionIcon { get; set; }
    public RenderFragment ChildComponent { get; set; } = null;
    public List<DateRangeTableRowDefinition> RowDefinitions { get; set; }
}
