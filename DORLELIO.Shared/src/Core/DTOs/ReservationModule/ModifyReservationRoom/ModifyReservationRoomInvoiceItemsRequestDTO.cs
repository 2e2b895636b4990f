/*
 * Request bundling a reservation, one of its rooms, and two lists of invoice items: one to add and
 * one to delete.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class ModifyReservationRoomInvoiceItemsRequestDTO
    {
        public ReservationDTO Reservation { get; set; }
        public ReservationRoomDTO ReservationRoom { get; set; }
        /// <summary>
        /// Neither list is initialized, so either stays null unless the sender sets it.
        /// </summary>
        public List<InvoiceItemDTO> AddItems { get; set; }
        public List<InvoiceItemDTO> DeleteItems { get; set; }
    }
}
