/*
 * Holds a flat view of one payment with its invoice, card and source details; two views are
 * ordered and matched by Id alone.
 */
using System;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.Payment;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public class PaymentViewDTO : EntityDTO, IId, IComparable<PaymentViewDTO>, IEquatable<PaymentViewDTO>
{
    public decimal? Amount { get; set; }

    public DateTime? PaymentDate { get; set; }

    public PaymentStatus? PaymentStatus { get; set; }

    public Guid? InvoiceId { get; set; }

    public string PaymentMethod { get; set; } = string.Empty;

    public string MaskedCardNumber { get; set; } = string.Empty;

    public string CardName { get; set; } = string.Empty;

    public string InvoiceRecipient { get; set; } = string.Empty;

    public string InvoiceNumber { get; set; } = string.Empty;

    public PaymentSource? PaymentSource { get; set; }

    public bool DebitorPaymentActionChecked { get; set; }

    /// <summary>
    /// Starts as Guid.Empty rather than null, so a view with no action set still has a value.
    /// </summary>
    public Guid? DebitorPaymentActionId { get; set; } = Guid.Empty;

    public int CompareTo(PaymentViewDTO other)
    {
        // Order follows Id; other must not be null, because other.Id is read directly.
        return this.Id.CompareTo(other.Id);
    }

    public bool Equals(PaymentViewDTO other)
    {
        // Two views with the same Id are equal even if every other field differs, and null never
        // matches.
        return other != null && this.Id == other.Id;
    }
}
