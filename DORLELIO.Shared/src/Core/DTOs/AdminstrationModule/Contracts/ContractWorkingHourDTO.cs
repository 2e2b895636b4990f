/*
 * Gives one working-hour entry of a contract for a WorkDay. It has a main time span and a second
 * span that goes with IsSplitWork. Equality, hashing and ordering all go by Id. Clone is a shallow
 * copy that ContractDTO.Clone applies to each entry.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;

public class ContractWorkingHourDTO : EntityDTO, IEquatable<ContractWorkingHourDTO>, IComparable<ContractWorkingHourDTO>, IId, ICloneable
{
    public Guid ContractId { get; set; }
    public WorkDay WorkDay { get; set; }
    public DateTime TimeFrom { get; set; }
    public DateTime TimeUntil { get; set; }
    public bool IsSplitWork { get; set; }
    /// <summary>
    /// The split times are non-nullable, so they hold DateTime.MinValue unless assigned, whatever
    /// IsSplitWork says.
    /// </summary>
    public DateTime TimeFromSplit { get; set; }
    public DateTime TimeUntilSplit { get; set; }

    public bool Equals(ContractWorkingHourDTO? other)
    {
        if (other == null)
            return false;
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContractWorkingHourDTO);
    }

    public int CompareTo(ContractWorkingHourDTO? other)
    {
        return Id.CompareTo(other.Id);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
