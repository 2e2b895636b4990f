/*
 * Coupon attached to an invoice. Equality and hashing use only Id, and sorting uses Name.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public class CouponDTO : EntityDTO, IId, IEquatable<CouponDTO>, IComparable<CouponDTO>
{
    public Guid InvoiceId { get; set; }

    [Localize("NameId")]
    public string Name { get; set; }

    public string Number { get; set; }

    public DateTime? Date { get; set; }

    public decimal Amount { get; set; }

    public bool TotalAmount { get; set; }

    #region IEquatable<CouponDTO>

    /// <summary>
    /// Two coupons are equal exactly when their Ids match, whatever their other fields hold; a null
    /// argument returns false.
    /// </summary>
    public bool Equals(CouponDTO other)
    {
        if (other == null) return false;
        return Id.Equals(other.Id);
    }
    #endregion

    #region HashCode & ObjEquals
    /// <summary>
    /// Hashes Id alone, so it stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() => Id.GetHashCode();

    override public bool Equals(object obj) => Equals(obj as CouponDTO);
    #endregion

    #region IComparable
    public int CompareTo(CouponDTO? other)
    {
        // string.CompareTo compares using the current culture, so the sort order can differ
        // between cultures.
        return Name.CompareTo(other.Name);
    }
    #endregion
}
