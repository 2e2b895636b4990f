/*
 * Invoice contract adding lifecycle operations to the generic entity ones: cancelling, paying,
 * billing, sending, printing and fetching documents, refunds, item changes, reservation-room
 * lookups, and automatic processing and payment settings.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Interfaces.Invoices {
    /// <summary>
    /// Most operations return DORLELIOResult, so callers check the result object instead of expecting
    /// only exceptions; CancelInvoiceAsync returns its DTO directly.
    /// </summary>
    public interface IInvoiceProxy : IEntityProxy<InvoiceDTO> {
        Task<InvoiceCancellationResultDTO> CancelInvoiceAsync(Guid invoiceId);
        /// <summary>
        /// The cancellation token is nullable and optional here, unlike in IInvoicePayProxy, and
        /// the success payload is a PayInvoiceResponseDTO rather than a PaymentAmountDTO.
        /// </summary>
        Task<DORLELIOResult<PayInvoiceResponseDTO>> PayInvoiceAsync(InvoicePaymentRequestDTO request, string? cultureCode = null, CancellationToken? cancellationToken = null);
        Task<DORLELIOResult<BillingInvoiceResponseDTO>> BillingInvoiceAsync(BillingInvoiceRequestDTO request, string? cultureCode = null);
        Task<DORLELIOResult<SendInvoiceDocumentResponseDTO>> SendInvoiceDocumentAsync(SendInvoiceDocumentRequestDTO request);
        Task<DORLELIOResult<PrintInvoiceDocumentResponseDTO>> PrintInvoiceDocumentAsync(PrintInvoiceDocumentRequestDTO request);
        /// <summary>
        /// The payload type is nullable, so a result can carry no document; callers must check for
        /// null as well as checking the result itself.
        /// </summary>
        Task<DORLELIOResult<GetInvoiceDocumentResponseDTO?>> GetInvoiceDocumentAsync(GetInvoiceDocumentRequestDTO request);
        Task<DORLELIOResult<RefundPaymentResponseDTO>> RefundPaymentAsync(RefundPaymentRequestDTO request);
        Task<DORLELIOResult<ModifyInvoiceItemsResultDTO>> ModifyInvoiceItemsAsync(ModifyInvoiceItemsRequestDTO request);
        /// <summary>
        /// Both reservation-room lookups take only an entity id and no culture code, unlike the
        /// paying and billing calls.
        /// </summary>
        Task<DORLELIOResult<GetInvoicesForReservationRoomResponseDTO>> GetInvoicesForReservationRoomAsync(Guid entityId);
        Task<DORLELIOResult<GetInvoiceInformationForReservationRoomResponseDTO>> GetInvoiceInformationForReservationRoomAsync(Guid entityId);
        Task<DORLELIOResult<ConfigureAutomaticInvoiceProcessingResponseDTO>> ConfigureAutomaticInvoiceProcessingAsync(ConfigureAutomaticInvoiceProcessingRequestDTO request);
        Task<DORLELIOResult<ConfigureInvoiceAutomaticPaymentResponseDTO>> ConfigureAutomaticPaymentAsync(ConfigureInvoiceAutomaticPaymentRequestDTO request);
    }
}
