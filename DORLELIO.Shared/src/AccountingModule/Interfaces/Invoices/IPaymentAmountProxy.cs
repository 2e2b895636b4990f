/*
 * Payment amount contract adding reads and a bulk post scoped to one invoice. Its shape mirrors
 * IInvoiceItemProxy, including the parameter name invoiceItems.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Invoices {
    public interface IPaymentAmountProxy : IEntityProxy<PaymentAmountDTO> {
        Task<List<PaymentAmountDTO>> GetForInvoiceAsync(Guid invoiceId, string? cultureCode = null);
        Task<List<PaymentAmountDTO>> PostForInvoiceAsync(Guid invoiceId, IEnumerable<PaymentAmountDTO> invoiceItems, string? cultureCode = null);
    }
}
