/*
 * Names payment systems; Adyen is the only member and the zero default.
 */
namespace DORLELIO.Shared.Core.Enums.Payment;

public enum PaymentSystem
{
    Adyen = 0,
}
