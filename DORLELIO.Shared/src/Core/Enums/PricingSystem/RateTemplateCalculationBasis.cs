/*
 * Basis of a rate template calculation: the booked package alone, or the booked package together
 * with its product group.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum RateTemplateCalculationBasis
{
    [Description("Gebuchtes Paket")]
    Booked_Package = 0,

    [Description("Gebuchtes Paket und Warengruppe")]
    Booked_Package_And_Productgroup = 1
}
