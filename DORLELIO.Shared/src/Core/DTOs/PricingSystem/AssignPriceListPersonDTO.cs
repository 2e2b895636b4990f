/*
 * Holds one person-count entry of a price list assignment, tied by nullable Guids to the
 * assignment and a room category; NumberOfPeople may be null, and equality and ordering look only
 * at Id.
 */
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem;

public class AssignPriceListPersonDTO : IEquatable<AssignPriceListPersonDTO>, IComparable<AssignPriceListPersonDTO>, IId
{
    public Guid Id { get; set; }
    public Guid? AssignPriceListId { get; set; }
    public Guid? RoomCategoryId { get; set; }
    public int? NumberOfPeople { get; set; }
    public string Name { get; set; }
    public int CompareTo(AssignPriceListPersonDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(AssignPriceListPersonDTO other)
    {
        if (other == null)
            return false;

        return Id.Equals(other.Id);
    }
}
