/*
 * Names a payment method with an optional image. PaymentMethodId alone drives equality, hashing
 * and sort order.
 */
namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalPaymentMethodDTO : IEquatable<GuestPortalPaymentMethodDTO>, IComparable<GuestPortalPaymentMethodDTO>
{
    #region Public Properties

    public Guid PaymentMethodId { get; set; }
    public string PaymentMethodName { get; set; }
    public string? ImageUrl { get; set; }

    #endregion Public Properties

    #region IEquatable

    public bool Equals(GuestPortalPaymentMethodDTO? other)
    {
        if (other == null)
        {
            return false;
        }
        // Name and ImageUrl play no part, so two entries sharing a PaymentMethodId count as one in
        // a HashSet even if their names differ.
        return this.PaymentMethodId.Equals(other.PaymentMethodId);
    }

    public override int GetHashCode()
    {
        return this.PaymentMethodId.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return this.Equals(obj as GuestPortalPaymentMethodDTO);
    }

    public int CompareTo(GuestPortalPaymentMethodDTO? other)
    {
        return this.PaymentMethodId.CompareTo(other.PaymentMethodId);
    }

    #endregion IEquatable
}
