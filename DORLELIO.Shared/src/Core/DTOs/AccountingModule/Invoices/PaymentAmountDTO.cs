/*
 * Represents one payment recorded against an invoice. Whether it is a standard payment or a credit
 * depends on whether CancelledPaymentMethodId is set, and the display name and refund method
 * follow from that choice. CanRefundPayment decides from the method type, the payment status and
 * the refunded flag. Equality, hashing and ordering all go by Id.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.AccountingModule.Fiskalisierung;
using DORLELIO.Shared.Core.Enums.AccountingModule.Invoices;
using DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public class PaymentAmountDTO : EntityDTO, IId, IComparable<PaymentAmountDTO>, IEquatable<PaymentAmountDTO>,
    ICloneable
{
    public Guid InvoiceId { get; set; }
    public virtual InvoiceDTO Invoice { get; set; } = null!;

    /// <summary>
    /// The type is not stored. Setting CancelledPaymentMethodId to any value makes this a credit,
    /// and clearing it makes it a standard payment again.
    /// </summary>
    public PaymentAmountType Type => CancelledPaymentMethodId is null
        ? PaymentAmountType.Standard
        : PaymentAmountType.Credit;

    /// <summary>
    /// For a credit, the name comes from the cancelled method's NameCancellation, otherwise from
    /// PaymentMethod.Name. It is null while the method it needs is not loaded.
    /// </summary>
    public string? DisplayName => Type == PaymentAmountType.Credit ? CancelledPaymentMethod?.NameCancellation : PaymentMethod?.Name;

    public PaymentMethodDTO? PaymentMethodForRefund => Type == PaymentAmountType.Credit ? CancelledPaymentMethod : PaymentMethod;

    /// <summary>
    /// Uses the same Type check as PaymentMethodForRefund, so the Id and the object come from the
    /// same side.
    /// </summary>
    public Guid? PaymentMethodForRefundId => Type == PaymentAmountType.Credit ? CancelledPaymentMethodId : PaymentMethodId;

    public decimal? Amount { get; set; }
    public Guid PaymentMethodId { get; set; }

    [LocalizeChild]
    public PaymentMethodDTO? PaymentMethod { get; set; }

    public Guid? CancelledPaymentMethodId { get; set; }

    [LocalizeChild]
    public PaymentMethodDTO? CancelledPaymentMethod { get; set; }

    public string? AccountingNumber { get; set; }

    /// <summary>
    /// Set to local time, not UTC, when the object is constructed.
    /// </summary>
    public DateTime? PaymentDate { get; set; } = DateTime.Now;
    public PaymentStatus? PaymentStatus { get; set; }
    public string? PaymentText { get; set; }
    public FiskalisierungPayG PayG { get; set; }
    public AdyenPaymentDetailsDTO? AdyenPaymentDetails { get; set; }
    public string? EcomPaymentSessionDetailsJson { get; set; }

    public bool IsSelected { get; set; }

    public bool HasBeenRefunded { get; set; }

    public PaymentCardDetailDTO? PaymentCardDetail { get; set; }

    public string? TransactionId { get; set; }

    /// <summary>
    /// Fails only when PaymentMethod is null. Refund-type methods and refused or pending payments
    /// give false. Otherwise the result is true until HasBeenRefunded is set.
    /// </summary>
    public DORLELIOResult<bool> CanRefundPayment()
    {
        if (PaymentMethod is null)
            return DORLELIOResult.Fail<bool>("PaymentMethod was null");

        if (PaymentMethod.PaymentType is PaymentType.Refund
            || PaymentStatus is Enums.AccountingModule.Invoices.PaymentStatus.Refused
            || PaymentStatus is Enums.AccountingModule.Invoices.PaymentStatus.Pending)
            return DORLELIOResult.Success(false);

        return DORLELIOResult.Success(!HasBeenRefunded);
    }

    #region IEquatable<PaymentAmountDTO> Members

    public bool Equals(PaymentAmountDTO? other)
    {
        if (other is null)
            return false;

        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as PaymentAmountDTO);
    }

    #endregion

    #region IComparable<PaymentAmountDTO> Members

    public int CompareTo(PaymentAmountDTO? other)
    {
        return Id.CompareTo(other!.Id);
    }

    #endregion

    #region ICloneable Members

    public object Clone() => MemberwiseClone();

    #endregion
}
