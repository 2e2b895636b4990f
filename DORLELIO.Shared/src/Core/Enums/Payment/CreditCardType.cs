/*
 * Lists card brands, implicitly numbered Visa = 0, MasterCard = 1, Amex = 2.
 */
using System.ComponentModel;
namespace DORLELIO.Shared.Core.Enums.Payment;

public enum CreditCardType
{
    [Description("Visa")]
    Visa,

    [Description("MasterCard")]
    MasterCard,

    [Description("Amex")]
    Amex,
}
