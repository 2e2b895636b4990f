/*
 * Records that a room had a given status in a hotel at a creation time. The entry has its own Guid
 * Id rather than an inherited one, and equality, hashing and ordering all use that Id.
 */
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms
{
    public class RoomStatusHistoryDTO : IEquatable<RoomStatusHistoryDTO>, IComparable<RoomStatusHistoryDTO>, IId, ICloneable
    {
        public Guid Id { get; set; }
        public Guid HotelId { get; set; }
        public Guid? RoomId { get; set; }
        public Guid? RoomStatusId { get; set; }
        public DateTime CreatedDate { get; set; }

        public bool Equals(RoomStatusHistoryDTO? other)
        {
            if (other == null)
                return false;
            return Id.Equals(other.Id);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as RoomStatusHistoryDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Follows Guid order, not time order, so sorting history entries with this comparer does
        /// not sort them by CreatedDate.
        /// </summary>
        public int CompareTo(RoomStatusHistoryDTO? other)
        {
            return Id.CompareTo(other.Id);
        }

        /// <summary>
        /// Every property is a value type, so the memberwise copy shares nothing with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
