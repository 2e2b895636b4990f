/*
 * Describes the assignment of a restriction over a date range, with per-person entries as a child
 * list; equality and ordering compare Id alone.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem;

public class AssignRestrictionDTO : EntityDTO, IEquatable<AssignRestrictionDTO>, IComparable<AssignRestrictionDTO>, IId
{
    public Guid? RestrictionId { get; set; }
    /// <summary>
    /// These defaults read the clock per instance, giving a one-day span from creation, while
    /// AssignRestrictionPersons starts null.
    /// </summary>
    public DateTime From { get; set; } = DateTime.Now;
    public DateTime Until { get; set; } = DateTime.Now.AddDays(1);
    public List<AssignRestrictionPersonDTO> AssignRestrictionPersons { get; set; }

    public int CompareTo(AssignRestrictionDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(AssignRestrictionDTO other)
    {
        if (other == null)
            return false;

        return Id.Equals(other.Id);
    }
}
