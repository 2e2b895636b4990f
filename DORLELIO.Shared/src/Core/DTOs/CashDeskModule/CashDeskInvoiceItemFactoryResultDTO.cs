/*
 * Carries a cash desk article together with an invoice item as one result object; it has no
 * behaviour of its own.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.CashDeskToDorlelio;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule
{
    public class CashDeskInvoiceItemFactoryResultDTO
    {
        public CashDeskArticleDTO CashDeskArticle { get; set; }
        public InvoiceItemDTO InvoiceItem { get; set; }
    }
}
