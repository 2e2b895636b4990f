/*
 * Holds one labelled custom field of a contract, linked by ContractId, whose content sits in Value
 * or ValueDateTime. Equality and hashing key on Id alone and ordering on Label. Clone is a shallow
 * copy, which ContractDTO.Clone calls for each entry when duplicating its CustomFields.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.Contracts;

public class ContractCustomFieldDTO : EntityDTO, IEquatable<ContractCustomFieldDTO>, IComparable<ContractCustomFieldDTO>, IId, ICloneable
{
    public Guid ContractId { get; set; }
    public FieldType FieldType { get; set; }
    public string Label { get; set; }
    public string? Value { get; set; }
    public DateTime? ValueDateTime { get; set; }

    public bool Equals(ContractCustomFieldDTO? other)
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
        return Equals(obj as ContractCustomFieldDTO);
    }

    /// <summary>
    /// Sorts by Label with culture-sensitive comparison. Label has no initializer, so it must be
    /// set on this instance before sorting, and other must be non-null.
    /// </summary>
    public int CompareTo(ContractCustomFieldDTO? other)
    {
        return Label.CompareTo(other.Label);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
