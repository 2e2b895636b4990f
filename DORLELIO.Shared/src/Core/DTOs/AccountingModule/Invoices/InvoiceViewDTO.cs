/*
 * Flattens an invoice and its recipient into slim fields for a grid. It derives the status, the
 * rounded balance, two address texts and a typed invoice kind from the stored values. Ordering and
 * equality use only the entity Id.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices
{
	/// <summary>
	/// An Ultra slim DTO for DataGrid visualization
	/// </summary>
	public class InvoiceViewDTO : EntityDTO, IComparable<InvoiceViewDTO>, IEquatable<InvoiceViewDTO>
	{
        /// <summary>
        /// Invoice status
        /// </summary>
        public InvoiceStatus Status
        {
            get
            {
                // The checks run in order of precedence: a cancelled invoice stays Cancelled even
                // when it has a number, and numbered invoices are Invoiced whatever has been paid.
                if (CancellationDate != null)
                {
                    return InvoiceStatus.Cancelled;
                }

                if (String.IsNullOrEmpty(InvoiceNumber) == false)
                {
                    return InvoiceStatus.Invoiced;
                }

                // Only unnumbered invoices reach this check; any positive paid amount, such as 20,
                // marks them InProgress, while null or zero leaves them a Draft.
                if (PaidAmount.GetValueOrDefault(decimal.Zero) > decimal.Zero)
                {
                    return InvoiceStatus.InProgress;
                }

                return InvoiceStatus.Draft;
            }
        }
        public string? InvoiceNumber { get; set; }

        public ulong? Number { get; set; }

        [Localize("InvoiceNameId")]public string? InvoiceName { get; set; }
        public int? ReservationNumber { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public DateTime? DueDate { get; set; }
        public DateOnly? DueDateOnly => DueDate?.ToDateOnly();
		public decimal? TotalAmount { get; set; }
		public decimal? PaidAmount { get; set; }
        /// <summary>
        /// Missing amounts count as zero, and the result is rounded half away from zero; for
        /// example, 100.005 total with nothing paid gives 100.01.
        /// </summary>
        public decimal? Balance => Decimal.Round(TotalAmount.GetValueOrDefault() - PaidAmount.GetValueOrDefault(), 2, MidpointRounding.AwayFromZero);
		public Guid? ContactId { get; set; }
        public ContactDTO? Contact { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? AddressPostcode { get; set; }
        public string? AddressCity { get; set; }
        public string? Company { get; set; }
        public string? AddressStreet { get; set; }
		public string? ContactDisplaytext => StringExtensions.Join(", ",
            StringExtensions.Join(" ", FirstName, LastName),
            Company,
            AddressStreet,
            StringExtensions.Join(" ", AddressPostcode, AddressCity));

        public string? RecipientAddress
        {
            get
            {
                // The name line and the postcode/city line always contain at least a space, so
                // they pass the empty check even when their parts are missing. Only Company and
                // AddressStreet can drop out.
                var fields = new List<string>
                {
                    LastName + " " + FirstName,
                    Company,
                    AddressStreet,
                    AddressPostcode + " " + AddressCity,
                };

                var validFields = fields.Where(x => !string.IsNullOrEmpty(x));

                return string.Join(" | ", validFields);
            }
        }

		public string? FileLabel { get; set; }
        public string? FileName { get; set; }
        public string? FileUrl { get; set; }
        public string? CurrencySymbol { get; set; }
        public DateTime? CancellationDate { get; set; }
        public int InvoiceType { get; set; }


        /// <summary>
        /// Casts the stored integer to the enum without checking it, so values without a matching
        /// member pass through unchanged.
        /// </summary>
        public DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType Type => (DORLELIO.Shared.Core.Enums.AccountingModule.Invoices.InvoiceType)InvoiceType;

        public int CompareTo(InvoiceViewDTO? other)
        {
            return Id.CompareTo(other.Id);
        }

        public bool Equals(InvoiceViewDTO? other)
        {
            if (other == null)
            {
                return false;
            }

            return Id == other.Id;
        }
    }
}
