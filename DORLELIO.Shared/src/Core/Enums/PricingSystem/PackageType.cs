/*
 * Separates a service package from an overnight stay package, with the service package as the zero
 * default.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum PackageType
{
    [Description("Leistungspaket")]
    Leistungspaket = 0,

    [Description("Übernachtungspaket")]
    Übernachtungspaket = 1,
}
