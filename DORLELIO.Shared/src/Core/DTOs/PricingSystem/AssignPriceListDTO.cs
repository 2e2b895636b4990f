/*
 * Describes the assignment of a price list over a date range, with valid weekdays, per-person
 * entries and child-level entries held as child lists; equality and ordering compare Id alone.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem;

public class AssignPriceListDTO : EntityDTO, IEquatable<AssignPriceListDTO>, IComparable<AssignPriceListDTO>, IId
{
    public Guid? PriceListId { get; set; }
    /// <summary>
    /// Both defaults read the clock once per instance, so a new assignment spans exactly one day
    /// from the moment it is created.
    /// </summary>
    public DateTime From { get; set; } = DateTime.Now;
    public DateTime Until { get; set; } = DateTime.Now.AddDays(1);
    /// <summary>
    /// ValidDays starts as an empty list, but the two lists below start null until they are set.
    /// </summary>
    public List<AssignPriceListValidDayDTO> ValidDays { get; set; } = new();
    public bool DifferentDays { get; set; }
    public List<AssignPriceListPersonDTO> AssignPriceListPersons { get; set; }
    public List<AssignPriceListChildLevelDTO> AssignPriceListChildLevels { get; set; }

    public int CompareTo(AssignPriceListDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(AssignPriceListDTO other)
    {
        if (other == null)
            return false;

        return Id.Equals(other.Id);
    }
}
