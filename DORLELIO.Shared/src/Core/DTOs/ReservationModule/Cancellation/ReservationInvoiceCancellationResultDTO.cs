using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation;

/// <summary>
/// Pairs a cancelled invoice with its cancellation invoice.
/// </summary>
public class ReservationInvoiceCancellationResultDTO
{
    // Das Original der Rechnung, welche storniert wurde
    public ReservationInvoiceDTO ReservationInvoice { get; set; }

    // Kann null sein.
    public ReservationInvoiceDTO CancellationReservationInvoice { get; set; }
}
