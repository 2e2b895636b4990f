/*
 * Holds one labelled e-mail entry of a contact, identified by an Id generated when the object is
 * created.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactEmailDTO : EntityDTO, IEquatable<ContactEmailDTO>, IComparable<ContactEmailDTO>, IId, ICloneable
{
    public Guid ContactId { get; set; }

    [Localize("LabelId")]
    public string? Label { get; set; }

    public string? Value { get; set; }

    /// <summary>
    /// Every new instance gets a fresh Guid, so two separately constructed entries are never equal
    /// until Id is overwritten.
    /// </summary>
    public ContactEmailDTO() : base()
    {
        Id = Guid.NewGuid();
    }

    public bool Equals(ContactEmailDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    /// <summary>
    /// Hashing the string form of Id stays consistent with Equals, because equal Guids have equal
    /// strings.
    /// </summary>
    public override int GetHashCode()
    {
        return Id.ToString().GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContactEmailDTO);
    }

    /// <summary>
    /// Orders by Id; a null other throws NullReferenceException.
    /// </summary>
    public int CompareTo(ContactEmailDTO? other)
    {
        return Id.CompareTo(other.Id);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
