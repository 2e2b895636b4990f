/*
 * Names a kind of room category. Instances are equal and hashed by the inherited Id and ordered by
 * Name, and unlike the other room DTOs this type does not implement ICloneable.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories
{
    public class RoomCategoryTypeDTO : EntityDTO, IEquatable<RoomCategoryTypeDTO>, IComparable<RoomCategoryTypeDTO>, IId
    {
        [Localize("NameId")]
        public string Name { get; set; }

        public bool Equals(RoomCategoryTypeDTO? other)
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
            return Equals(obj as RoomCategoryTypeDTO);
        }

        /// <summary>
        /// Uses culture-sensitive ordering on Name, so two types with the same Name compare as 0
        /// even when their Ids differ and Equals returns false.
        /// </summary>
        public int CompareTo(RoomCategoryTypeDTO? other)
        {
            return this.Name.CompareTo(other.Name);
        }
    }
}
