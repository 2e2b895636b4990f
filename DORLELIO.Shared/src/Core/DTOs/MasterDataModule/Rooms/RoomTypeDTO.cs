/*
 * Names a room type. It is equal and hashed by the inherited Id, ordered by Name, and cloned by a
 * memberwise copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms
{
    public class RoomTypeDTO : EntityDTO, IEquatable<RoomTypeDTO>, IComparable<RoomTypeDTO>, IId, ICloneable
    {
        [Localize("NameId")]
        public string Name { get; set; }

        public bool Equals(RoomTypeDTO? other)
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
            return Equals(obj as RoomTypeDTO);
        }

        /// <summary>
        /// Ordering and equality use different members, so two types with the same Name compare as
        /// 0 even when Equals is false.
        /// </summary>
        public int CompareTo(RoomTypeDTO? other)
        {
            return this.Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Name is an immutable string, so among the members declared here the copy can change
        /// without affecting the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
