/*
 * Adds invoice items to a reservation's main invoice by posting them to the accounting/InvoiceUnit
 * route.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Invoices;
public class InvoiceUnitProxy : IInvoiceUnitProxy
{
    private readonly IPMSApiClient client;
    public readonly string Controller = "accounting/InvoiceUnit";


    public InvoiceUnitProxy(IPMSApiClient client)
    {
        this.client = client;
    }



    public async Task AddInvoiceItemsToMainInvoice(Guid reservationId, List<InvoiceItemDTO> invoiceItems, string? cultureCode = null)
    {
        // Posts the items to reservation/{reservationId}. The response is read as InvoiceDTO but
        // not returned, so callers only learn that the call completed.
        await client.PostForAsync<InvoiceDTO>(invoiceItems, Controller, $"reservation/{reservationId}", cultureCode);
    }
}
