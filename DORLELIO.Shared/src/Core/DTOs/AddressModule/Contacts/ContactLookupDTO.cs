/*
 * Holds a lightweight search result for a contact: the display name, a phonetic search string and
 * a numeric Score. Equality, hashing and ordering use the inherited Id, not ContactId.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactLookupDTO : EntityDTO, IEquatable<ContactLookupDTO>, IComparable<ContactLookupDTO>, IId
{
    public Guid ContactId { get; set; }

    public string DisplayName { get; set; } = "";

    public string PhoneticSearchString { get; set; } = "";

    public double Score { get; set; }

    public bool Equals(ContactLookupDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContactLookupDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    /// <summary>
    /// Sorts by Id, not by Score; a null other throws NullReferenceException.
    /// </summary>
    public int CompareTo(ContactLookupDTO? other)
    {
        return Id.CompareTo(other.Id);
    }
}
