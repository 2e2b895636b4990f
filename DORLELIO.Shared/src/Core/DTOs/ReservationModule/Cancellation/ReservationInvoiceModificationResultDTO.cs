using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation;

/// <summary>
/// Like the cancellation result, but also carries the replacement invoice created after the
/// cancellation.
/// </summary>
public class ReservationInvoiceModificationResultDTO
{
    // Das Original der Rechnung, welche storniert wurde
    public ReservationInvoiceDTO ReservationInvoice { get; set; }

    // Kann null sein.
    public ReservationInvoiceDTO CancellationReservationInvoice { get; set; }

    // Die neue Rechunung, welche erstellt wurde
    public ReservationInvoiceDTO NewReservationInvoice { get; set; }
}
