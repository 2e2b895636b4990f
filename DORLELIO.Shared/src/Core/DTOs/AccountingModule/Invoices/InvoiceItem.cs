/*
 * Describes one invoice line as an immutable record, with a content comparison beside the record's
 * own equality.
 */
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public record InvoiceItem(
    Guid Id,
    Guid ArticleId,
    ArticleType ArticleType,
    Guid? AutomaticItemBookingRuleId,
    DateTime? ServiceDate,
    double Quantity,
    decimal PriceGross,
    decimal Tax)
{
    /// <summary>
    /// Id, ArticleType and AutomaticItemBookingRuleId are ignored here. Two lines with different
    /// Ids but the same article, date, quantity, price and tax are therefore equal. A null on
    /// either side gives false.
    /// </summary>
    public static bool AreEqual(InvoiceItem? a, InvoiceItem? b)
    {
        return a is not null
               && b is not null
               && a.ArticleId == b.ArticleId
               && a.ServiceDate == b.ServiceDate
               && a.Quantity == b.Quantity
               && a.PriceGross == b.PriceGross
               && a.Tax == b.Tax;
    }
}
