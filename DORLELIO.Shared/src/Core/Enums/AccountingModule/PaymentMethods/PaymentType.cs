/*
 * Payment methods with German labels. Other (0) has no Description and is the default; Refund
 * stands apart at 99, so 9 to 98 name no member.
 */
using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods
{
    public enum PaymentType
    {
        Other = 0,
        [Description("Barzahlung")] Cash = 1,
        /// <summary>
        /// CashCard is labelled as card payment, while CreditCard below is labelled as card payment
        /// via token.
        /// </summary>
        [Description("Kartenzahlung")] CashCard = 2,
        [Description("Kartenzahlung über Token")] CreditCard = 3,
        [Description("eCommerce")] ECommerce = 4,
        [Description("Gutschein")] Voucher = 5,
        [Description("Debitor")] Debitor = 6,
        [Description("Bank (Überweisung)")] Bank = 7,
        [Description("Gutschrift")] Credit = 8,
        [Description("Erstattung")] Refund = 99,
    }
}
