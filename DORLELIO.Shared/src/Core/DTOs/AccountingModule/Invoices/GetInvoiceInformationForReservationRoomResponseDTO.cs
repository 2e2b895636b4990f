/*
 * Carries invoice data for one reservation room as plain settable properties: article lines, a
 * package price, a total price and payment amounts.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
    public class GetInvoiceInformationForReservationRoomResponseDTO
    {
        public List<InvoiceArticleInformationDTO> ArticleInformation { get; set; }
        public decimal PackagePrice { get; set; }
        public decimal TotalPrice { get; set; }
        public List<PaymentAmountDTO> PaymentAmounts { get; set; }
    }
}
