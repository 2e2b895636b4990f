namespace DORLELIO.Shared.Core.Enums.AccountingModule.Invoices
{
    /// <summary>
    /// Whether a payment amount is a standard payment or a credit (a cancelled payment).
    /// </summary>
    public enum PaymentAmountType
    {
        Standard = 0,
        Credit = 1,
    }
}
