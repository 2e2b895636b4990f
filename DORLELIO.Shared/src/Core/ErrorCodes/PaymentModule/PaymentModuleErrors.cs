/*
 * Single code 3001, for a payment that did not succeed.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.ErrorCodes.PaymentModule
{
    public enum PaymentModuleErrors
    {
        [Description("Zahlung nicht erfolgreich")]
        PaymentNotSuccessfull = 3001
    }
}
