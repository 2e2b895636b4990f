/*
 * Carries an external contact person with a localized Name, an optional Identifier and two flags.
 * Equality and hashing use only the inherited Id, so copies with the same Id collapse into one
 * entry in sets and dictionaries. Sorting goes by Name instead, and Clone returns a shallow copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.ContactPersons;

public class ContactPersonExternDTO : EntityDTO, IEquatable<ContactPersonExternDTO>, IComparable<ContactPersonExternDTO>, IId, ICloneable
{
    [Localize("NameId")]
    public string Name { get; set; } = null!;
    public string? Identifier { get; set; }
    public bool IsPredefined { get; set; }
    public bool IsSeeded { get; set; }

    public bool Equals(ContactPersonExternDTO? other)
    {
        if (other != null)
            return Id.Equals(other.Id);
        else
            return false;
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContactPersonExternDTO);
    }

    /// <summary>
    /// Orders by Name using culture-sensitive string comparison. Both other and this instance's
    /// Name must be non-null.
    /// </summary>
    public int CompareTo(ContactPersonExternDTO? other)
    {
        return Name.CompareTo(other.Name);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
