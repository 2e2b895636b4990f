/*
 * Whether price list values were entered directly or inherited; Entry is zero.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.PricingSystem;

public enum PriceListOrigin
{
    [Description("Eingabe")]
    Entry = 0,

    [Description("Vererbung")]
    Inheritance = 1,
}
