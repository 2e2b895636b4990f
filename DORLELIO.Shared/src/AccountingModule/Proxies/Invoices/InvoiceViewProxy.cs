/*
 * Read-side proxy for invoice views. It inherits generic entity calls on accounting/InvoiceView
 * and adds two queries: delayed invoices up to a date, and a grid-style query driven by a Telerik
 * DataSourceRequest.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using Telerik.DataSource;

namespace DORLELIO.Shared.AccountingModule.Proxies.Invoices;
public class InvoiceViewProxy : DORLELIOProxyBase<InvoiceViewDTO>, IInvoiceViewProxy, IEntityProxy<InvoiceViewDTO>
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "accounting/InvoiceView";

    public InvoiceViewProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<List<InvoiceViewDTO>?> GetDelayedInvoicesUntilAsync(DateOnly date, string? cultureCode = null)
    {
        // The path is the literal action name plus the date in yyyy-MM-dd form, giving
        // GetDelayedInvoicesUntilAsync/<year>-<month>-<day>.
        List<InvoiceViewDTO>? results = await client.GetAsync<InvoiceViewDTO>(Controller, $"{"GetDelayedInvoicesUntilAsync"}/{date.ToString("yyyy-MM-dd")}");
        return results;
    }

    public async Task<ViewDataEnvelopeDTO<InvoiceViewDTO>?> GetByDataSourceRequest(DataSourceRequest dataSourceRequest, string? cultureCode = null)
    {
        // Posts the Telerik DataSourceRequest (paging, sorting, filtering) as the body. The result
        // is a ViewDataEnvelopeDTO wrapping the InvoiceViewDTO rows.
        ViewDataEnvelopeDTO<InvoiceViewDTO>? result = await client.PostAsync<ViewDataEnvelopeDTO<InvoiceViewDTO>>(dataSourceRequest, this.Controller, nameof(GetByDataSourceRequest), cultureCode);
        return result;
    }
}
