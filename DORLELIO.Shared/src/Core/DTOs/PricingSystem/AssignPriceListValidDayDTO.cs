/*
 * Records one weekday on which a price list assignment applies, compared and ordered by Id alone.
 */
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem;

public class AssignPriceListValidDayDTO : IEquatable<AssignPriceListValidDayDTO>, IComparable<AssignPriceListValidDayDTO>, IId
{
    public Guid Id { get; set; }
    public Guid? AssignPriceListId { get; set; }
    /// <summary>
    /// Not nullable, so an unset value is DayOfWeek.Sunday, the enum's zero value.
    /// </summary>
    public DayOfWeek VaildDay { get; set; }
    public int CompareTo(AssignPriceListValidDayDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(AssignPriceListValidDayDTO other)
    {
        if (other == null)
            return false;

        return Id.Equals(other.Id);
    }
}
