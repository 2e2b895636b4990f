namespace DORLELIO.Shared.Core.Enums.AccountingModule.Invoices
{
    /// <summary>
    /// Kind of a payment amount: a standard payment, or a credit (the amount of a cancelled payment
    /// method, see PaymentAmountDTO.Type).
    /// </summary>
    public enum PaymentAmountType
    {
        Standard = 0,
        Credit = 1,
    }
}
