/*
 * Describes the target state of a reservation room: stay dates, room or category, package, rate
 * template, occupancy, prices, child levels and invoice timing, plus a replacement set of invoice
 * items.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    public class ReservationRoomModification
    {
        public List<InvoiceItemDTO> NewItemSet { get; set; }
        public DateOnly NewArrivalDate { get; set; }
        public DateOnly DepartureDate { get; set; }
        /// <summary>
        /// Nullable, unlike RoomCategoryId, so a modification can give a category without naming a
        /// specific room.
        /// </summary>
        public Guid? RoomId { get; set; }
        public Guid RoomCategoryId { get; set; }
        public Guid PackageId { get; set; }
        public Guid RateTemplateId { get; set; }
        public int Adults { get; set; }
        public int Children { get; set; }
        public decimal Price { get; set; }
        public decimal PricePerDay { get; set; }
        public List<ReservationRoomChildLevelDTO> ReservationRoomChildLevels { get; set; }
        public TimeSpan? InvoiceTime { get; set; }
        /// <summary>
        /// Defaults to DepartureDate when the sender leaves it unset.
        /// </summary>
        public StandardInvoicesDate StandardInvoicesDate { get; set; } = StandardInvoicesDate.DepartureDate;
    }
}
