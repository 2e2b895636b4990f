/*
 * Holds table layout settings as scale values that the Get properties turn into sizes: RowHeight 5
 * gives 20 + 5*4 = 40, FontSize 5 gives 2 + 5*2 = 12.
 */
namespace DORLELIO.Blazor.Shared.Models.DateRangeTable;

public class DateRangeTableSettings
{
    public int RowHeight { get; set; } = 5;
    public int GetRowHeight => 20 + RowHeight * 4;
    public int FontSize { get; set; } = 5;
    public int GetFontSize => 2 + FontSize * 2;
    public int ColumnWidthFullMonth { get; set; } = 42;
    public int ColumnWidthHalfMonth { get; set; } = 90;
    public string WeekendBackroundColor { get; set; } = "#ebf1f3";
}
