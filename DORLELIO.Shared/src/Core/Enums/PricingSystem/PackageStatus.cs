/*
 * Package activity; Inaktiv is 0, so a default value reads as inactive.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum PackageStatus
{
    [Description("Inaktiv")]
    Inaktiv = 0,

    [Description("Aktiv")]
    Aktiv = 1,
}
