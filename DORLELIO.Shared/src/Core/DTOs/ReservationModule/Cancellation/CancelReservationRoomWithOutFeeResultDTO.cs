/*
 * Returns the cancelled room and the invoices created after the cancellation.
 * HadAtLeastOneInvoiceThatHadToBeCancelled is false when that list is null or empty.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Cancellation;

public class CancelReservationRoomWithOutFeeResultDTO
{
    public ReservationRoomDTO CancelledReservationRoom { get; set; }

    public List<ReservationInvoiceDTO> NewReservationInvoicesAfterCancellation { get; set; }

    public bool HadAtLeastOneInvoiceThatHadToBeCancelled => NewReservationInvoicesAfterCancellation?.Any() ?? false;
}
