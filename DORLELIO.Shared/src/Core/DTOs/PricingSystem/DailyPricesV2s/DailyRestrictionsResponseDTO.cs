/*
 * Carries one year of restrictions for an optional room category and source code, as a map from
 * dates to Guid lists, plus a closed flag; equality, hashing and comparison read only the
 * inherited Id.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

public class DailyRestrictionsResponseDTO : EntityDTO,
                                    IEquatable<DailyRestrictionsV2DTO>,
                                    IComparable<DailyRestrictionsV2DTO>, IId
{
    public Guid? RoomCategoryId { get; set; }
    public Guid? SourceCodeId { get; set; }
    public bool IsClosed { get; set; }
    public int Year { get; set; }
    /// <summary>
    /// The keys are full dates, so dates outside Year can be stored; the dictionary stays null
    /// until it is assigned.
    /// </summary>
    public Dictionary<DateOnly, List<Guid>> Restrictions { get; set; }
    public bool Equals(DailyRestrictionsV2DTO other)
    {
        if (other == null)
        {
            return false;
        }
        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        // A same-type object matches on Id; anything else is tried as DailyRestrictionsV2DTO,
        // otherwise false.
        if (obj is DailyRestrictionsResponseDTO response)
        {
            return Id.Equals(response.Id);
        }
        return Equals(obj as DailyRestrictionsV2DTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public int CompareTo(DailyRestrictionsV2DTO other)
    {
        return Id.CompareTo(other.Id);
    }
}
