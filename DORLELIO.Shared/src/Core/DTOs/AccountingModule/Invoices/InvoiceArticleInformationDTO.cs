/*
 * Describes one invoice article: identity, name, unit price, ordered and invoiced amounts,
 * optional type and booking interval, and its invoice items.
 */
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public class InvoiceArticleInformationDTO
    {
        public InvoiceArticleInformationDTO()
        {
        }

        public Guid ArticleId { get; set; }

        public string ArticleName { get; set; }

        public decimal PriceForSingleSelection { get; set; }

        public decimal ArticleAmount { get; set; }

        public decimal InvoicedArticleAmount { get; set; }

        /// <summary>
        /// Computed on every read and never stored, for example 12.50 times 3 gives 37.50;
        /// InvoicedArticleAmount plays no part in it.
        /// </summary>
        public decimal WholePrice => PriceForSingleSelection * ArticleAmount;
        public ArticleType? ArticleType { get; set; }

        public FastBookingInterval? FastBookingInterval { get; set; }

        public string DaysAmountString { get; set; }

        /// <summary>
        /// Starts as an empty list, so items can be added without a null check.
        /// </summary>
        public List<InvoiceItemDTO> InvoiceItems { get; set; } = new List<InvoiceItemDTO>();
    }
}
