/*
 * Links a room category to an equipment item by their two ids, with optional navigation objects.
 * Equality and hashing use only the two ids, so instances that hold different Category or
 * Equipment objects still compare equal.
 */
using System;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories
{
    public class RoomCategoryEquipmentDTO : IEquatable<RoomCategoryEquipmentDTO>
    {
        public Guid RoomCategoryId { get; set; }
        public Guid EquipmentId { get; set; }
        public RoomCategoryDTO Category { get; set; }
        public EquipmentDTO Equipment { get; set; }

        public bool Equals(RoomCategoryEquipmentDTO other)
        {
            if (other == null)
            {
                return false;
            }

            return (EquipmentId == other.EquipmentId) && (RoomCategoryId == other.RoomCategoryId);
        }

        public override bool Equals(object obj) =>
            Equals(obj as RoomCategoryEquipmentDTO);

        public override int GetHashCode()
        {
            // Equal id pairs always give equal sums, so equal objects share a hash code as Equals
            // requires.
            return EquipmentId.GetHashCode() + RoomCategoryId.GetHashCode();
        }
    }
}
