/*
 * Describes one guest invoice and formats it as a brace-wrapped, pipe-separated G record with a
 * numeric id, a room label, the guest name and check-in and check-out dates.
 */
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using System;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk
{
    public class CashDeskGuestDataDTO
    {
        public Guid InvoiceId { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public int ReservationNumber { get; set; }
        public string RoomNumber { get; set; }
        public string GuestSalutation { get; set; }
        public string GuestTitle { get; set; }
        public string GuestFirstName { get; set; }
        public string GuestLastName { get; set; }
        public string CompanyName { get; set; }
        public DateTime? CheckInDate { get; set; }
        public DateTime? CheckOutDate { get; set; }
        public TimeSpan? CheckOutTime { get; set; }
        public DateTime? DepartureDate { get; set; }
        public ReservationRoomStatus? ReservationRoomStatus { get; set; }
        public override string ToString()
        {
            // The title is prepended before the salutation, so the salutation ends up first and
            // the company goes last; Trim drops spaces left by null parts, e.g. only last name Y
            // gives "Y".
            var guestName = GuestFirstName + " " + GuestLastName;
            if (!string.IsNullOrEmpty(GuestTitle))
            {
                guestName = GuestTitle + " " + guestName;
            }

            if (!string.IsNullOrEmpty(GuestSalutation))
            {
                guestName = GuestSalutation + " " + guestName;
            }

            if (!string.IsNullOrEmpty(CompanyName))
            {
                guestName = guestName + " " + CompanyName;
            }
            guestName = guestName.Trim();
            
            // The id is the absolute Guid hash code followed by the reservation number padded to
            // seven digits, e.g. hash 123456 and reservation 42 give 1234560000042.
            var invoiceId = Math.Abs(this.InvoiceId.GetHashCode());
            var invoiceIdString = $"{invoiceId}{ReservationNumber:D7}";

            var roomNumber = this.RoomNumber;
            // Without a room number, one of two literal labels is used, chosen by whether the type
            // is MainInvoice.
            if (string.IsNullOrEmpty(roomNumber))
            {
                if (InvoiceType == InvoiceType.MainInvoice)
                {
                    roomNumber = "Hauptrechnung";
                }
                else
                {
                    roomNumber = "Zusatzrechnung";
                }
            }

            // Doubled braces emit literal braces; null dates print as empty fields.
            return $"{{G|{invoiceIdString}|{roomNumber}|{guestName}|{CheckInDate:yyyyMMdd}|{CheckOutDate:yyyyMMdd}}}";
        }
    }
}
