/*
 * Holds a reservation room's assignment and information text, with creation and modification
 * times. Equality, hashing and ordering all use only the inherited Id, so instances with the same
 * Id but different text count as equal.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    public class ReservationRoomInfoDTO : EntityDTO, IEquatable<ReservationRoomInfoDTO>, IComparable<ReservationRoomInfoDTO>, IId, ICloneable
    {
        public Guid? ReservationRoomId { get; set; }

        /// <summary>
        /// With [Required], both null and "" fail validation, so the "" default keeps the value
        /// non-null but still invalid until it is set.
        /// </summary>
        [Required]
        public string Assignment { get; set; } = "";

        [Required]
        public string Information { get; set; } = "";

        public DateTime CreatedAt { get; set; }

        public DateTime? ModifiedAt { get; set; }

        public bool Equals(ReservationRoomInfoDTO other)
        {
            if (other == null) { return false; }
            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ReservationRoomInfoDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public int CompareTo(ReservationRoomInfoDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so the copy has the same Id and is equal to
            // the original.
            return MemberwiseClone();
        }
    }
}
