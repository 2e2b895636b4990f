/*
 * Holds a named package group that PackageDTO.PackageGroup points to. Equality and hash code rest
 * on Id alone, ordering on Name, and Clone is a shallow MemberwiseClone.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages
{
    public class PackageGroupDTO : EntityDTO, IEquatable<PackageGroupDTO>, IComparable<PackageGroupDTO>, IId, ICloneable
    {
        [Localize("NameId")]
        public string Name { get; set; }

        public bool Equals(PackageGroupDTO other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PackageGroupDTO);
        }

        public int CompareTo(PackageGroupDTO other)
        {
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// PackageDTO.Clone uses this for its PackageGroup. The copy shares Name, which does no
        /// harm because strings are immutable.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
