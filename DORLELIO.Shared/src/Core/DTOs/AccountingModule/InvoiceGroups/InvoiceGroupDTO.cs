/*
 * Holds an invoice group's name and identifier. Equality and hash code go by Id alone, ordering
 * goes by Name, and Clone returns a shallow copy of the group.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AccountingModule.InvoiceGroups;

public class InvoiceGroupDTO : EntityDTO, IEquatable<InvoiceGroupDTO>, IComparable<InvoiceGroupDTO>, IId, ICloneable
{
    [Localize("NameId")] public string Name { get; set; }

    public string Identifier { get; set; }

    public bool IsSeeded { get; set; }

    #region IEquatable<InvoiceGroupDTO> Members

    public bool Equals(InvoiceGroupDTO? other)
    {
        if (other is null)
            return false;
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as InvoiceGroupDTO);
    }

    #endregion

    #region IComparable<InvoiceGroupDTO> Members

    public int CompareTo(InvoiceGroupDTO? other)
    {
        return Name.CompareTo(other!.Name);
    }

    #endregion

    #region  ICloneable Members

    /// <summary>
    /// MemberwiseClone makes a shallow copy. The copy keeps the same Id, so it Equals the original
    /// and has the same hash code.
    /// </summary>
    public object Clone() => MemberwiseClone();

    #endregion
}
