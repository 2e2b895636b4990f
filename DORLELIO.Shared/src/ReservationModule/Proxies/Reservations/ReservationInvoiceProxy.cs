/*
 * Reads and writes links between reservations and invoices through the shared API client, building
 * every path under one fixed controller route. Unlike the neighbouring proxies it has no base
 * proxy, so only its own calls exist: lookups by reservation or by invoice, a bulk post for one
 * reservation, and the messages sent for an invoice.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Communications;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations;

public class ReservationInvoiceProxy : IReservationInvoiceProxy
{
    private readonly IPMSApiClient client;
    /// <summary>
    /// Fixed route prefix for all four calls; it is a readonly field, not an overridable Controller
    /// property.
    /// </summary>
    private readonly string controller = "reservation/ReservationInvoices";

    public ReservationInvoiceProxy(IPMSApiClient client)
    {
        this.client = client;
    }
    /// <summary>
    /// The flag goes into the query string with .NET's bool text, so false yields
    /// "reservation/{id}?loadReferences=False".
    /// </summary>
    public async Task<List<ReservationInvoiceDTO>> GetForReservationAsync(Guid reservationId, bool loadReferences = false, string? cultureCode = null) =>
        await client.GetForAsync<ReservationInvoiceDTO>(controller, $"reservation/{reservationId}?loadReferences={loadReferences}");

    public async Task<List<ReservationInvoiceDTO>> GetForInvoiceAsync(Guid invoiceId, string? cultureCode = null) =>
        await client.GetForAsync<ReservationInvoiceDTO>(controller, $"invoice/{invoiceId}");

    /// <summary>
    /// Posts the whole list in one request under the reservation's id and returns the list the
    /// server sends back.
    /// </summary>
    public async Task<List<ReservationInvoiceDTO>> PostForReservationAsync(Guid reservationId, List<ReservationInvoiceDTO> reservationInvoiceDTOs, string? cultureCode = null) =>
        await client.PostForAsync<ReservationInvoiceDTO>(reservationInvoiceDTOs, controller, $"reservation/{reservationId}", cultureCode);

    /// <summary>
    /// Uses the invoice id in a "sentMessages" path on the invoices route and returns message DTOs
    /// rather than invoice links.
    /// </summary>
    public async Task<List<SentMessageDTO>> GetSentMessagesForInvoiceAsync(Guid invoiceId, string? cultureCode = null) =>
        await client.GetForAsync<SentMessageDTO>(controller, $"sentMessages/{invoiceId}", cultureCode);
}
