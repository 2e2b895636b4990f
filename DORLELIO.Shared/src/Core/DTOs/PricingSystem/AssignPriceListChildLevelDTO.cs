/*
 * Carries one child-level entry of a price list assignment, linking it by nullable Guids to an
 * assignment, a room category and a child level, with an optional bed type; equality and ordering
 * depend on Id alone.
 */
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem;

public class AssignPriceListChildLevelDTO : IEquatable<AssignPriceListChildLevelDTO>, IComparable<AssignPriceListChildLevelDTO>, IId
{
    public Guid Id { get; set; }
    public Guid? AssignPriceListId { get; set; }
    public Guid? RoomCategoryId { get; set; }
    public Guid? ChildLevelId { get; set; }
    public BedType? BedType { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Orders by Id only, and other must be non-null because other.Id is read directly.
    /// </summary>
    public int CompareTo(AssignPriceListChildLevelDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(AssignPriceListChildLevelDTO other)
    {
        if (other == null)
            return false;

        return Id.Equals(other.Id);
    }
}
