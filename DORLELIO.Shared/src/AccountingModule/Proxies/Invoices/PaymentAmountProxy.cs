/*
 * Proxy for payment amounts that inherits the generic entity operations and adds two calls scoped
 * to one invoice under accounting/PaymentAmounts.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Invoices {
    public class PaymentAmountProxy : DORLELIOProxyBase<PaymentAmountDTO>, IPaymentAmountProxy, IEntityProxy<PaymentAmountDTO> {
        private readonly IPMSApiClient client;
        public override string Controller { get; set; } = "accounting/PaymentAmounts";

        public PaymentAmountProxy(IPMSApiClient client) : base(client) {
            this.client = client;
        }

        public async Task<List<PaymentAmountDTO>> PostForInvoiceAsync(Guid invoiceId, IEnumerable<PaymentAmountDTO> invoiceItems, string? cultureCode = null) {
            // Posts the whole list in one request to invoice/{invoiceId} and returns the list the
            // server answers with.
            return await client.PostForAsync<PaymentAmountDTO>(invoiceItems, Controller, $"invoice/{invoiceId}", cultureCode);
        }

        public async Task<List<PaymentAmountDTO>> GetForInvoiceAsync(Guid invoiceId, string? cultureCode = null) {
            // Reads the same invoice/{invoiceId} route as the post, so both calls address the same
            // invoice's amounts.
            return await client.GetForAsync<PaymentAmountDTO>(Controller, $"invoice/{invoiceId}", cultureCode);
        }
    }
}
