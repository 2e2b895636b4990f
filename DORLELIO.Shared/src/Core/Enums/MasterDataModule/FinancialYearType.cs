/*
 * Financial year follows the calendar year or deviates from it.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule;

public enum FinancialYearType
{
    [Description("Kalenderjahr")]
    CalendarYear,
    [Description("Abweichend")]
    Deviating
}
