/*
 * Returns the outcome of paying an invoice as one JSON string of payment session details.
 */
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public class PayInvoiceResponseDTO
{
    public string EcomPaymentSessionDetailsJson { get; set; }
}
