/*
 * Flags for assigned bed kinds. Powers of two let them combine, e.g. RegularBed | ExtraBed = 5,
 * and None = 0 means no bed.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

[Flags]
public enum AssignedBedType
{
    [Description("Keins")]
    None = 0,

    [Description("Reguläres Bett")]
    RegularBed = 1,

    [Description("Elternbett")]
    ParentsBed = 2,

    [Description("Extra Bett")]
    ExtraBed = 4,

    [Description("Babybett")]
    BabyBed = 8,
}
