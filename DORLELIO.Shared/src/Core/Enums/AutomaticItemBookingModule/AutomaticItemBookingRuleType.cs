/*
 * Ways to work out an automatic item booking with German labels, spaced by 10: a fixed amount (0,
 * default), or a percentage or stagger on the gross or net lodging price.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AutomaticItemBookingModule
{
    public enum AutomaticItemBookingRuleType
    {
        [Description("Betrag")] Absolute = 0,
        [Description("Prozentual auf Logis brutto")] PercentageOfGrossLogis = 10,
        [Description("Prozentual auf Logis netto")] PercentageOfNettoLogis = 20,
        [Description("Auf gestaffelte Logispreise brutto")] StaggerOfGrossLogis = 30,
        [Description("Auf gestaffelte Logispreise netto")] StaggerOfNettoLogis = 40,
    }
}
