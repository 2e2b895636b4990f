/*
 * Client-side proxy for invoice items. Generic entity calls come from DORLELIOProxyBase with
 * Controller as the route prefix. The proxy adds a next-number lookup and a bulk read and write of
 * the items that belong to one invoice. Its own client reference is the same IPMSApiClient
 * instance handed to the base, so every call goes through one client.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Invoices;
public class InvoiceItemProxy : DORLELIOProxyBase<InvoiceItemDTO>, IInvoiceItemProxy, IEntityProxy<InvoiceItemDTO>
{
    /// <summary>
    /// Same client instance the base constructor receives; kept here for the calls this class adds.
    /// </summary>
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "accounting/InvoiceItems";

    public InvoiceItemProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    /// <summary>
    /// Reads the next invoice number from the GetNextInvoiceNumber action.
    /// </summary>
    public async Task<InvoiceItemDTO> GetNextInvoiceNumberAsync(string? cultureCode = null)
    {
        // The id argument is null, so the path is just the action name under
        // accounting/InvoiceItems.
        InvoiceItemDTO? result = await client.GetByIdAsync<InvoiceItemDTO>(null, Controller, "GetNextInvoiceNumber", true, cultureCode);
        return result;
    }

    public async Task<List<InvoiceItemDTO>?> PostForInvoiceAsync(Guid invoiceId, IEnumerable<InvoiceItemDTO> invoiceItems, string? cultureCode = null)
    {
        // Sends the whole collection in one POST to invoice/{invoiceId}, which is the same path
        // GetForInvoiceAsync reads from.
        List<InvoiceItemDTO>? results = await client.PostForAsync<InvoiceItemDTO>(invoiceItems, this.Controller, $"invoice/{invoiceId}", cultureCode);
        return results;
    }


    public async Task<List<InvoiceItemDTO>?> GetForInvoiceAsync(Guid invoiceId, string? cultureCode = null)
    {
        // GET counterpart of PostForInvoiceAsync on the invoice/{invoiceId} path.
        List<InvoiceItemDTO>? results = await client.GetForAsync<InvoiceItemDTO>(Controller, $"invoice/{invoiceId}", cultureCode);
        return results;
    }
}
