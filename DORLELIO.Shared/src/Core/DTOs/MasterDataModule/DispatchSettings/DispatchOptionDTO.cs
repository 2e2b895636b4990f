/*
 * Holds one name and value option of a dispatch setting, linked to it by DispatchSettingId. It
 * does not derive from EntityDTO and declares its own Id, which Equals and GetHashCode use.
 * Sorting uses Name, and Clone is a shallow copy, which DispatchSettingDTO.Clone calls for each
 * option.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings
{
    public class DispatchOptionDTO : IEquatable<DispatchOptionDTO>, IComparable<DispatchOptionDTO>, IId, ICloneable
    {
        public Guid Id { get; set; }
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";
        public Guid? DispatchSettingId { get; set; }

        public bool Equals(DispatchOptionDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DispatchOptionDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public int CompareTo(DispatchOptionDTO other)
        {
            return Name.CompareTo(other.Name);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
