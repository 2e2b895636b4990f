/*
 * Represents an invoice in the guest portal. Its totals are computed on each read from its line
 * items and payments, never stored. The constructor gives all three lists empty instances, so the
 * totals and callers can iterate without a null check on a fresh object. Equality and ordering
 * both follow Id.
 */
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalInvoiceDTO : IId, IComparable<GuestPortalInvoiceDTO>,
    IEquatable<GuestPortalInvoiceDTO>
{
    #region Ctor

    public GuestPortalInvoiceDTO()
    {
        this.InvoiceItems = new();
        this.PaymentAmounts = new();
        this.ReservationInvoices = new();
    }

    #endregion Ctor

    #region Public Properties

    public Guid Id { get; set; }

    public Guid? ContactId { get; set; }
    public string InvoiceNumber { get; set; } = "";
    public GuestPortalContactDTO? Contact { get; set; }
    public Guid ReservationId { get; set; }
    /// <summary>
    /// Defaults to the local clock time at the moment the object is constructed.
    /// </summary>
    public DateTime InvoiceDate { get; set; } = DateTime.Now;
    public DateTime? DueDate { get; set; }
    public DateTime ServiceDate { get; set; }

    /// <summary>
    /// Sums Quantity times Price over InvoiceItems: items 2 × 10.50 and 1 × 5.00 give 26.00. A null
    /// or empty list yields 0, and the empty setter discards any assigned value.
    /// </summary>
    public decimal? TotalAmount
    {
        get
        {
            decimal? total = 0;

            if (this.InvoiceItems != null)
            {
                foreach (var item in this.InvoiceItems)
                {
                    total += (item.Quantity * item.Price);
                }
            }

            return total;
        }
        set { }
    }

    /// <summary>
    /// Paid Amount Value is the Sum of all Payment Amounts
    /// </summary>
    public decimal? PaidAmount
    {
        get
        {
            decimal? total = 0;

            if (this.PaymentAmounts != null)
            {
                foreach (var item in this.PaymentAmounts)
                {
                    // Adding a null Amount makes the lifted sum null, and it stays null for the
                    // rest of the loop. One payment without an amount therefore makes PaidAmount
                    // null rather than a partial total.
                    total += item.Amount;
                }
            }

            return total;
        }

        set { }
    }

    public decimal Price { get; set; }

    public bool IsSaved { get; set; }

    public bool AutomaticallyProcessInvoice { get; set; }
    public bool AutomaticallyChargeCreditcard { get; set; }
    public string? InvoiceName { get; set; }
    public InvoiceType? InvoiceType { get; set; }

    public List<GuestPortalPaymentAmountDTO> PaymentAmounts { get; set; }

    public List<GuestPortalInvoiceItemDTO> InvoiceItems { get; set; }

    public List<GuestPortalReservationInvoiceDTO>? ReservationInvoices { get; set; }

    #endregion Public Properties

    #region Public Methods

    public int CompareTo(GuestPortalInvoiceDTO? other)
    {
        return this.Id.CompareTo(other.Id);
    }

    public bool Equals(GuestPortalInvoiceDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return this.Id == other.Id;
    }

    #endregion Public Methods
}
