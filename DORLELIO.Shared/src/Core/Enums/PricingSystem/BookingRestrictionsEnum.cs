/*
 * Kind of booking restriction, with fixed values 0 to 2: not relevant, at least, or at most.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum BookingRestrictionsEnum
{
    [Description("Nicht Relevant")]
    Nicht_Relevant = 0,

    [Description("Mindestens")]
    Mindestens = 1,

    [Description("Maximal")]
    Maximal = 2
}
