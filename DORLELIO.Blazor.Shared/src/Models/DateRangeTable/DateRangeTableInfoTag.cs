/*
 * Describes a colored, labeled tag spanning a From–Until date range in the date range table, with
 * an optional id of the data it refers to and its tag type.
 */
using DORLELIO.Blazor.Shared.Enums.DateRangeTable;
using System;

namespace DORLELIO.Blazor.Shared.Models.DateRangeTable;

public class DateRangeTableInfoTag
{
    public string Color { get; set; }
    public string Text { get; set; }
    public DateOnly From { get; set; }
    public DateOnly Until { get; set; }
    public Guid? DataId { get; set; }
    public InfoTagType InfoTagType { get; set; }
}
