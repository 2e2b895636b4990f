/*
 * Describes one invoice and formats it as a brace-wrapped, pipe-separated G record with a numeric
 * id, a fixed literal label, the guest name and validity and due dates as yyyyMMdd.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.CashDeskModule.DataTransfer.DorlelioToCashDesk
{
    public class CashDeskInvoiceDataDTO
    {
        public Guid InvoiceId { get; set; }
        public string GuestSalutation { get; set; }
        public string GuestTitle { get; set; }
        public string GuestFirstName { get; set; }
        public string GuestLastName { get; set; }
        public string CompanyName { get; set; }
        public DateTime? ValidityDate { get; set; }
        public DateTime? DueDate { get; set; }
        public override string ToString()
        {
            // Yields salutation, title, first name, last name and company in that order, trimmed.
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

            // Unlike the guest record, the id is only the absolute Guid hash code with no
            // reservation number appended; null dates print as empty fields.
            var invoiceId = Math.Abs(this.InvoiceId.GetHashCode());

            return $"{{G|{invoiceId}|Rechnung|{guestName}|{ValidityDate:yyyyMMdd}|{DueDate:yyyyMMdd}}}";
        }
    }
}
