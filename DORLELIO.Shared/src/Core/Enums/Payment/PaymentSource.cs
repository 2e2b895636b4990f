/*
 * Identifies where a payment comes from, with fixed values 0 to 2.
 */
namespace DORLELIO.Shared.Core.Enums.Payment;

public enum PaymentSource
{
    Default = 0,
    Debitor = 1,
    Adyen = 2
}
