/*
 * Records one payment against an invoice, keyed by PaymentAmountId for equality, hashing and
 * ordering. GuestPortalInvoiceDTO.PaidAmount sums the Amount of these records.
 */
namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalPaymentAmountDTO : IComparable<GuestPortalPaymentAmountDTO>,
    IEquatable<GuestPortalPaymentAmountDTO>
{
    #region Public Properties

    public Guid PaymentAmountId { get; set; }
    public Guid InvoiceId { get; set; }
    /// <summary>
    /// Nullable. A null Amount makes the owning invoice's PaidAmount sum null.
    /// </summary>
    public decimal? Amount { get; set; }
    public DateTime? PaymentDate { get; set; }
    public Guid PaymentMethodId { get; set; }
    public GuestPortalPaymentMethodDTO? PaymentMethod { get; set; }

    #endregion Public Properties

    #region IEquatable

    public bool Equals(GuestPortalPaymentAmountDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return this.PaymentAmountId.Equals(other.PaymentAmountId);
    }

    public override int GetHashCode()
    {
        return this.PaymentAmountId.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return this.Equals(obj as GuestPortalPaymentAmountDTO);
    }

    public int CompareTo(GuestPortalPaymentAmountDTO? other)
    {
        // Orders by the Guid value of PaymentAmountId, which is stable but unrelated to
        // PaymentDate or Amount.
        return this.PaymentAmountId.CompareTo(other.PaymentAmountId);
    }

    #endregion IEquatable
}
