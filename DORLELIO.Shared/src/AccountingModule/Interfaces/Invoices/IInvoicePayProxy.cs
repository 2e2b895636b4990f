/*
 * Contract for paying an invoice and getting the PaymentAmountDTO wrapped in a DORLELIOResult. The
 * cancellation token is required here, and the culture defaults to an empty string.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.Shared;
using System.Threading;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Invoices {
    public interface IInvoicePayProxy {
        public Task<DORLELIOResult<PaymentAmountDTO>> PayInvoiceAsync(InvoicePaymentRequestDTO paymentRequestDTO, CancellationToken cancellationToken, string cultureCode = "");
    }
}
