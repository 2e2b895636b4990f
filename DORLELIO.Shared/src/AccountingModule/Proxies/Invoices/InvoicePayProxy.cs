/*
 * Sends an invoice payment request to the separate accounting/InvoicePay route and returns the
 * server's DORLELIOResult. It also takes a culture service through its constructor, alongside the
 * API client.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Invoices;
/// <summary>
/// Standalone pay proxy that does not derive from DORLELIOProxyBase. It posts to accounting/InvoicePay,
/// not to accounting/Invoices.
/// </summary>
public class InvoicePayProxy : IInvoicePayProxy
{
    private readonly IPMSApiClient client;
    private readonly ICultureService cultureService;

    private string controller { get; set; } = "accounting/InvoicePay";


    public InvoicePayProxy(IPMSApiClient client, ICultureService cultureService)
    {
        this.client = client;
        this.cultureService = cultureService;
    }



    /// <summary>
    /// Unlike most methods in these proxies, cultureCode defaults to an empty string rather than
    /// null, and a cancellation token must always be passed.
    /// </summary>
    public async Task<DORLELIOResult<PaymentAmountDTO>> PayInvoiceAsync(InvoicePaymentRequestDTO paymentRequest, CancellationToken cancellationToken, string cultureCode = "")
    {
        cultureService.GetCurrentCulture();
        // The action segment is nameof(PayInvoiceAsync), so the full route is
        // accounting/InvoicePay/PayInvoiceAsync. Renaming the method changes it.
        var response = await client.PostAsync<DORLELIOResult<PaymentAmountDTO>>(paymentRequest, controller, nameof(PayInvoiceAsync), cultureCode, cancellationToken);
        return response;
    }

}
