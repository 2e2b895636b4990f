/*
 * Client-side proxy for invoices. Generic entity calls come from DORLELIOProxyBase on
 * accounting/Invoices. The class adds invoice workflow actions: cancel, pay, bill, send, print,
 * fetch document, modify items, refund, reservation-room lookups and automatic processing setup.
 * Each action is one IPMSApiClient call on Controller with a fixed action name. Most of them wrap
 * the response in DORLELIOResult, while cancellation and the Adyen save return bare DTOs.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Invoices;
public class InvoiceProxy : DORLELIOProxyBase<InvoiceDTO>, IInvoiceProxy, IEntityProxy<InvoiceDTO>
{
    /// <summary>
    /// Same IPMSApiClient instance given to the base; used for the actions this class adds.
    /// </summary>
    private readonly IPMSApiClient client;


    /// <summary>
    /// Route prefix shared by the inherited calls and every action below. Changing it moves all of
    /// them at once.
    /// </summary>
    public override string Controller { get; set; } = "accounting/Invoices";


    public InvoiceProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }


    public async Task<InvoiceCancellationResultDTO?> CancelInvoiceAsync(Guid invoiceId)
    {
        // Posts a null body, so the only input is the invoice id in the CancelInvoice/{invoiceId}
        // path.
        InvoiceCancellationResultDTO? invoiceCancellationResultDTO = await client.PostAsync<InvoiceCancellationResultDTO>(null, Controller, $"CancelInvoice/{invoiceId}");
        return invoiceCancellationResultDTO;
    }
    /// <summary>
    /// Failures come back inside the DORLELIOResult rather than being thrown, so callers must check the
    /// result. A null token is forwarded as null.
    /// </summary>
    public async Task<DORLELIOResult<PayInvoiceResponseDTO>> PayInvoiceAsync(InvoicePaymentRequestDTO request, string? cultureCode = null, CancellationToken? cancellationToken = null)
    {
        // The action name is the fixed string "PayInvoice", not nameof, so renaming this method
        // leaves the route unchanged.
        DORLELIOResult<PayInvoiceResponseDTO> result = await client.PostAsync<DORLELIOResult<PayInvoiceResponseDTO>>(request, Controller, "PayInvoice", cultureCode, cancellationToken);
        return result;
    }
    /// <summary>
    /// Bills the invoice described by the request and returns the outcome wrapped in a DORLELIOResult.
    /// </summary>
    public async Task<DORLELIOResult<BillingInvoiceResponseDTO>> BillingInvoiceAsync(BillingInvoiceRequestDTO request, string? cultureCode = null)
    {
        DORLELIOResult<BillingInvoiceResponseDTO> result = await client.PostAsync<DORLELIOResult<BillingInvoiceResponseDTO>>(request, Controller, "BillingInvoice", cultureCode);
        return result;
    }

    /// <summary>
    /// Sending, printing and fetching documents all use POST, and each returns a DORLELIOResult that the
    /// caller has to inspect.
    /// </summary>
    public async Task<DORLELIOResult<SendInvoiceDocumentResponseDTO>> SendInvoiceDocumentAsync(SendInvoiceDocumentRequestDTO request)
    {
        DORLELIOResult<SendInvoiceDocumentResponseDTO> result = await client.PostAsync<DORLELIOResult<SendInvoiceDocumentResponseDTO>>(request, Controller, "SendInvoiceDocument");
        return result;
    }

    public async Task<DORLELIOResult<PrintInvoiceDocumentResponseDTO>> PrintInvoiceDocumentAsync(PrintInvoiceDocumentRequestDTO request)
    {
        DORLELIOResult<PrintInvoiceDocumentResponseDTO> result = await client.PostAsync<DORLELIOResult<PrintInvoiceDocumentResponseDTO>>(request, Controller, "PrintInvoiceDocument");
        return result;
    }

    public async Task<DORLELIOResult<GetInvoiceDocumentResponseDTO>> GetInvoiceDocumentAsync(GetInvoiceDocumentRequestDTO request)
    {
        DORLELIOResult<GetInvoiceDocumentResponseDTO> result = await client.PostAsync<DORLELIOResult<GetInvoiceDocumentResponseDTO>>(request, Controller, "GetInvoiceDocument");
        return result;
    }

    public async Task<DORLELIOResult<ModifyInvoiceItemsResultDTO>> ModifyInvoiceItemsAsync(ModifyInvoiceItemsRequestDTO request)
    {
        // Sends one request object to ModifyInvoiceItems; the item changes travel inside the
        // request rather than in the path.
        DORLELIOResult<ModifyInvoiceItemsResultDTO> result = await client.PostAsync<DORLELIOResult<ModifyInvoiceItemsResultDTO>>(request, Controller, "ModifyInvoiceItems");
        return result;
    }
    public async Task<DORLELIOResult<GetInvoicesForReservationRoomResponseDTO>> GetInvoicesForReservationRoomAsync(Guid entityId)
    {
        // GET by id, with the reservation room id passed as entityId to the
        // GetInvoicesForReservationRoom action and fromCache set to true.
        DORLELIOResult<GetInvoicesForReservationRoomResponseDTO> result = await client.GetByIdAsync<DORLELIOResult<GetInvoicesForReservationRoomResponseDTO>>(entityId, Controller, "GetInvoicesForReservationRoom", fromCache: true);
        return result;
    }

    public async Task<DORLELIOResult<GetInvoiceInformationForReservationRoomResponseDTO>> GetInvoiceInformationForReservationRoomAsync(Guid entityId)
    {
        // Same pattern as GetInvoicesForReservationRoomAsync, on the
        // GetInvoiceInformationForReservationRoom action.
        DORLELIOResult<GetInvoiceInformationForReservationRoomResponseDTO> result = await client.GetByIdAsync<DORLELIOResult<GetInvoiceInformationForReservationRoomResponseDTO>>(entityId, Controller, "GetInvoiceInformationForReservationRoom", fromCache: true);
        return result;
    }

    public async Task<DORLELIOResult<RefundPaymentResponseDTO>> RefundPaymentAsync(RefundPaymentRequestDTO request)
    {
        // The route action is "Refund", not the method name, so a search for RefundPayment on the
        // server side will not find it.
        DORLELIOResult<RefundPaymentResponseDTO> result = await client.PostAsync<DORLELIOResult<RefundPaymentResponseDTO>>(request, Controller, "Refund");
        return result;
    }
    public async Task<PaymentAmountDTO> SaveAdyenPaymentAsync(PaymentAmountDTO request, string cultureCode = null)
    {
        // Posts to the AdyenPayment action and returns a bare PaymentAmountDTO, not a
        // DORLELIOResult, so there is no wrapped failure to inspect.
        var result = await client.PostAsync<PaymentAmountDTO>(request, Controller, "AdyenPayment");
        return result;
    }
    /// <summary>
    /// Sets up automatic invoice processing. This method and the automatic payment method below
    /// return a DORLELIOResult rather than throwing.
    /// </summary>
    public async Task<DORLELIOResult<ConfigureAutomaticInvoiceProcessingResponseDTO>> ConfigureAutomaticInvoiceProcessingAsync(ConfigureAutomaticInvoiceProcessingRequestDTO request)
    {
        DORLELIOResult<ConfigureAutomaticInvoiceProcessingResponseDTO> result = await client.PostAsync<DORLELIOResult<ConfigureAutomaticInvoiceProcessingResponseDTO>>(request, Controller, "ConfigureAutomaticInvoiceProcessing");
        return result;
    }
    public async Task<DORLELIOResult<ConfigureInvoiceAutomaticPaymentResponseDTO>> ConfigureAutomaticPaymentAsync(ConfigureInvoiceAutomaticPaymentRequestDTO request)
    {
        // Posts to the ConfigureAutomaticPayment action.
        DORLELIOResult<ConfigureInvoiceAutomaticPaymentResponseDTO> result = await client.PostAsync<DORLELIOResult<ConfigureInvoiceAutomaticPaymentResponseDTO>>(request, Controller, "ConfigureAutomaticPayment");
        return result;
    }
}
