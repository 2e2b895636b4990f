/*
 * One row of a date-range table, with a title, a background, a grouping id and the row definitions
 * it shows.
 */
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using System;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Interfaces.DateRangeTable
{
    public interface IDateRangeTableRow
    {
        string Title { get; set; }
        string Background { get; set; }
        List<DateRangeTableRowDefinition> RowDefinitions { get; set; }
        Guid GroupingId {  get; set; }
    }
}
