/*
 * Card details linked to a payment amount, where equality, hashing and ordering all rest solely on
 * Id.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;

public class PaymentCardDetailDTO : EntityDTO, IEquatable<PaymentCardDetailDTO>, IComparable<PaymentCardDetailDTO>, IId, ICloneable
{
    public Guid? PaymentAmountId { get; set; }
    public string? PaymentBrand { get; set; }
    public string? MaskedPAN { get; set; }
    public string? CardName { get; set; }

    public bool Equals(PaymentCardDetailDTO? other)
    {
        if (other == null)
        {
            return false;
        }
        // Only Id is compared, so two objects with different card fields but the same Id count as
        // equal.
        return Id.Equals(other.Id);
    }

    public override bool Equals(object? obj) => Equals(obj as PaymentCardDetailDTO);

    /// <summary>
    /// Hashing Id alone keeps the hash consistent with Equals.
    /// </summary>
    public override int GetHashCode() => Id.GetHashCode();

    public int CompareTo(PaymentCardDetailDTO? other) => Id.CompareTo(other!.Id);

    /// <summary>
    /// MemberwiseClone gives a shallow copy of the fields.
    /// </summary>
    public object Clone() => MemberwiseClone();
}
