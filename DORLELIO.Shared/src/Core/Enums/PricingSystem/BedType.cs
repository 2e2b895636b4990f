/*
 * Lists the bed types with German labels. The ReducesAvailability flag, read by BedTypeExtensions,
 * is true only for RegularBed and ExtraBed.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum BedType
{
    [Description("Reguläres Bett")]
    [ReducesAvailability(true)]
    RegularBed = 0,

    [Description("Elternbett")]
    [ReducesAvailability(false)]
    ParentsBed = 1,

    [Description("Extra Bett")]
    [ReducesAvailability(true)]
    ExtraBed = 2,

    [Description("Babybett")]
    [ReducesAvailability(false)]
    BabyBed = 3,
}
