/*
 * Holds a text note tied to a contact, with equality, hashing and ordering all based only on Id,
 * so two notes with the same Id count as equal even when their text differs.
 */
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts
{
    public class ContactTextDTO : EntityDTO, IEquatable<ContactTextDTO>, ICloneable, IComparable<ContactTextDTO>
    {
        /// <summary>
        /// Defaults to the local time at the moment the object is constructed.
        /// </summary>
        public DateTime CreatedAt { get; set; } = DateTime.Now;
        public Guid ContactId { get; set; }
        public Guid? UserId { get; set; }
        public string? Assignment { get; set; }
        public string? Information { get; set; }

        public bool Equals(ContactTextDTO? other)
        {
            if (other == null)
            {
                return false;
            }
            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            // Hashes the Id's string form; equal Ids give equal strings, which keeps this
            // consistent with Equals.
            return Id.ToString().GetHashCode();
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as ContactTextDTO);
        }

        /// <summary>
        /// other must not be null, since its Id is read directly.
        /// </summary>
        public int CompareTo(ContactTextDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // Shallow copy: the clone shares any reference-type members with the original.
            return MemberwiseClone();
        }
    }
}
