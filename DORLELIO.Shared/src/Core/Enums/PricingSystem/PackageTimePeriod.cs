/*
 * Whether a package's period is fixed or flexible; Fixed is the zero default.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum PackageTimePeriod
{
    [Description("Fest")]
    Fixed = 0,

    [Description("Flexibel")]
    Flexible = 1
}
