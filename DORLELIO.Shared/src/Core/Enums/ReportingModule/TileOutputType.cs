/*
 * Selects how a tile renders its value: text, whole number, decimal, percent, currency, progress,
 * pie chart or average, numbered 0 to 7 in that order.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum TileOutputType
    {
        [Description("Text")]
        Text,

        [Description("Ganzzahl")]
        Integer,

        [Description("Dezimal")]
        Decimal,

        [Description("Prozent")]
        Percent,

        [Description("Währung")]
        Currency,

        [Description("Fortschritt")]
        Progress,

        [Description("Kreisdiagramm")]
        PieChart,

        [Description("Durchschnitt")]
        Average
    }
}
