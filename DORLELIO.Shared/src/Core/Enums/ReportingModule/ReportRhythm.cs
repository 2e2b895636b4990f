/*
 * Repeat interval of a report, daily through yearly, numbered 0 to 3.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.ReportingModule
{
    public enum ReportRhythm
    {
        [Description("täglich")]
        Daily,
        [Description("wöchentlich")]
        Weekly,
        [Description("monatlich")]
        Monthly,
        [Description("jährlich")]
        Yearly
    }
}
