/*
 * Describes a cell selection: a date range, a rank range within one grouping and row data; rank 0
 * at either end counts as the origin node.
 */
using System;

namespace DORLELIO.Blazor.Shared.Models.DateRangeTable;

public class DateRangeTableSelectionState
{
    public DateOnly From { get; set; }
    public DateOnly? Until { get; set; }
    public Guid GroupingId { get; set; }
    public int MinRank { get; set; }
    public int MaxRank { get; set; }
    public object Data { get; set; }
    public bool IsOriginNodeSelected => MinRank == 0 || MaxRank == 0;
}
