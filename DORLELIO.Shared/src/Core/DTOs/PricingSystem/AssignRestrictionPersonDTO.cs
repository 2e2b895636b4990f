/*
 * Holds one person entry of a restriction assignment, tied by nullable Guids to the assignment, a
 * source code and a room category, and compared and ordered solely by Id.
 */
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem;

public class AssignRestrictionPersonDTO : IEquatable<AssignRestrictionPersonDTO>, IComparable<AssignRestrictionPersonDTO>, IId
{
    public Guid Id { get; set; }
    public Guid? AssignRestrictionId { get; set; }
    public Guid? SourceCodeId { get; set; }
    public Guid? RoomCategoryId { get; set; }
    public string Name { get; set; }

    public int CompareTo(AssignRestrictionPersonDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(AssignRestrictionPersonDTO other)
    {
        if (other == null)
            return false;

        return Id.Equals(other.Id);
    }
}
