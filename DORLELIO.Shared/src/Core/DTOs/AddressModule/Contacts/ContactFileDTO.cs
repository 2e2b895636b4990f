/*
 * Describes a file attached to a contact, with its own Id, URL, name and label plus four
 * per-request flags. Equality, hashing and ordering all use Id, and Clone returns a shallow copy.
 */
using Mapster;
using DORLELIO.Shared.Core.Enums.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts
{
    public class ContactFileDTO : IEquatable<ContactFileDTO>, IComparable<ContactFileDTO>, IId, ICloneable
    {
        public Guid Id { get; set; }
        public Guid? HotelId { get; set; }
        public Guid? ContactId { get; set; }
        public FileType FileType { get; set; }
        public string FileUrl { get; set; }
        public string FileName { get; set; }
        public string FileLabel { get; set; }

        /// <summary>
        /// With MemberSide.Destination, Mapster does not fill IsNew, Delete, Copy or Scale when
        /// this type is the mapping target. After a map they therefore keep their defaults until
        /// code sets them explicitly.
        /// </summary>
        [AdaptIgnore(MemberSide.Destination)]
        public bool IsNew { get; set; }
        [AdaptIgnore(MemberSide.Destination)]
        public bool Delete { get; set; }
        [AdaptIgnore(MemberSide.Destination)]
        public bool Copy { get; set; }
        [AdaptIgnore(MemberSide.Destination)]
        public bool Scale { get; set; }

        public bool Equals(ContactFileDTO? other)
        {
            if (other == null)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as ContactFileDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Orders by Id only; a null other throws NullReferenceException.
        /// </summary>
        public int CompareTo(ContactFileDTO? other)
        {
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
