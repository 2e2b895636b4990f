/*
 * Marks a period, with optional start and end, in which a contract is interrupted. Unsaved items
 * with an empty Id are matched by their dates and saved ones by Id. Clone is a shallow copy that
 * ContractDTO.Clone applies to each item.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;

public class ContractInterruptionDTO : EntityDTO, IEquatable<ContractInterruptionDTO>, IComparable<ContractInterruptionDTO>, IId, ICloneable
{
    public Guid ContractId { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public bool Equals(ContractInterruptionDTO? other)
    {
        if (other == null)
            return false;
        // The date comparison applies only when this instance's Id is Guid.Empty. Two unsaved
        // items with equal StartDate and EndDate count as equal, and both hash from Guid.Empty, so
        // they also share a hash code.
        if(Id == Guid.Empty)
        {
            return this.StartDate.Equals(other.StartDate) && this.EndDate.Equals(other.EndDate);
        }
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContractInterruptionDTO);
    }

    public int CompareTo(ContractInterruptionDTO? other)
    {
        return Id.CompareTo(other.Id);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
