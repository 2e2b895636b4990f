/*
 * Discount line on an invoice that can be tied to an article, package or room. Equality, hashing
 * and sorting use only Id.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.Invoices;

public class DiscountDTO : EntityDTO, IId, IEquatable<DiscountDTO>, IComparable<DiscountDTO>
{
    public Guid? ArticleId { get; set; } = null;

    public Guid? PackageId { get; set; } = null;

    public Guid? RoomId { get; set; } = null;

    public string? InvoiceGroupName { get; set; }

    public bool IsPriceValuePositive { get; set; }

    /// <summary>
    /// Defaults to Percentage when not set explicitly.
    /// </summary>
    public AdjustmentValueType PriceAdjustmentValueType { get; set; } = AdjustmentValueType.Percentage;

    public decimal? PriceAdjustmentValue { get; set; }

    public decimal CalculatedValue { get; set; }

    public decimal TotalValue { get; set; }

    /// <summary>
    /// Starts as an empty dictionary, so entries can be added without a null check.
    /// </summary>
    public Dictionary<Guid, string> PriceAdjustments { get; set; } = new();

    #region IEquatable<DiscountDTO>
    /// <summary>
    /// Equality ignores every field except Id; a null argument returns false.
    /// </summary>
    public bool Equals(DiscountDTO other)
    {
        if (other == null) return false;
        return Id.Equals(other.Id);
    }
    #endregion

    #region HashCode & ObjEquals
    public override int GetHashCode() => Id.GetHashCode();

    override public bool Equals(object? obj) => Equals(obj as DiscountDTO);
    #endregion

    #region IComparable
    public int CompareTo(DiscountDTO other)
    {
        // Orders by the Guid value of Id, not by any amount or name.
        return Id.CompareTo(other.Id);
    }
    #endregion
}
