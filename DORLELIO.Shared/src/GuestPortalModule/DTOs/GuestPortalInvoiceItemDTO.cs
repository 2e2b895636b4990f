/*
 * Holds one invoice line with its article or package, tax rate, quantity and service date.
 * Equality and hashing rest on a composite ItemId built from article, package, reservation, group,
 * service date and quantity rather than on Id. Sorting, by contrast, uses Id.
 */
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalInvoiceItemDTO : IEquatable<GuestPortalInvoiceItemDTO>, IComparable<GuestPortalInvoiceItemDTO>, IId
{
    #region Public Properties

    public Guid Id { get; set; }
    public Guid? ArticleId { get; set; }
    public string? ArticleName { get; set; }
    public string? PackageName { get; set; }
    public Guid? PackageId { get; set; }
    public decimal Price { get; set; }
    public decimal TaxPercent { get; set; }

    public int Quantity { get; set; } = 1;
    public DateTime? ServiceDate { get; set; }
    public Guid InvoiceId { get; set; }
    public GuestPortalInvoiceDTO? Invoice { get; set; }
    public Guid? ReservationRoomId { get; set; }
    public Guid? ReservationId { get; set; }
    public string? RoomCategory { get; set; }
    public IntervalRhythm ArticleIntervalRhythm { get; set; }
    public string? InvoiceGroupName { get; set; }

    /// <summary>
    /// Quantity 3 at Price 12.50 gives 37.50. Quantity defaults to 1, so a new item totals exactly
    /// its Price.
    /// </summary>
    public decimal TotalPrice => (decimal)this.Quantity * this.Price;

    public string? DiscountDetails { get; set; }

    public bool Delatable { get; set; }
    public DateOnly? PackageItemDate { get; set; }

    /// <summary>
    /// Null parts become empty strings, and the parts join without separators. ServiceDate is
    /// formatted with the current culture. With only Quantity 2 set, the key is "2".
    /// </summary>
    public string ItemId => $"{this.ArticleId}" + $"{this.PackageId}" + $"{this.ReservationId}" + $"{this.InvoiceGroupName}" + $"{this.ServiceDate}" + $"{this.Quantity}";

    #endregion Public Properties

    #region IEquatable

    /// <summary>
    /// Price, TaxPercent and Id are not part of ItemId, so items that differ only in those count as
    /// equal.
    /// </summary>
    public bool Equals(GuestPortalInvoiceItemDTO? other)
    {
        if (other == null)
        {
            return false;
        }
        return this.ItemId.Equals(other.ItemId);
    }

    public override int GetHashCode()
    {
        return this.ItemId.GetHashCode();
    }

    public int CompareTo(GuestPortalInvoiceItemDTO? other)
    {
        return this.Id.CompareTo(other.Id);
    }

    #endregion IEquatable
}
