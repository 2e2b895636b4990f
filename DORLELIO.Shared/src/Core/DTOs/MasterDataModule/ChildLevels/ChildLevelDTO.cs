/*
 * Describes a child age level as a data object, with age bounds, bed flags and localized names.
 * Equality and hashing go by Id, and sorting goes by Name. AgeRangeAsString builds a display
 * string from the two age bounds.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels
{
    public class ChildLevelDTO : EntityDTO, IEquatable<ChildLevelDTO>, IComparable<ChildLevelDTO>, IId
    {
        [LocalizeAttribute("NameId")]
        public string Name { get; set; }
        [LocalizeAttribute("ShortNameId")]
        public string ShortName { get; set; }
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public int AgeFrom { get; set; }
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public decimal AgeTo { get; set; }
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsRegularBed { get; set; }
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsBabyBed { get; set; }
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsExtraBed { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsParentsBed { get; set; }
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsCopy { get; set; }
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsComputed { get; set; }

        /// <summary>
        /// Joins both bounds with " - " in the current culture's number format. For example,
        /// AgeFrom 3 and AgeTo 5.5 give "3 - 5.5" under an English culture.
        /// </summary>
        public string AgeRangeAsString { get { return AgeFrom + " - " + AgeTo; } }

        public bool Equals(ChildLevelDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ChildLevelDTO);
        }

        /// <summary>
        /// With a non-empty Name, this compares culture-aware against other.Name. A null or empty
        /// Name always returns -1, so an unnamed level reports itself as smaller than any other,
        /// including another unnamed one.
        /// </summary>
        public int CompareTo(ChildLevelDTO other)
        {

            if (!string.IsNullOrEmpty(this.Name))
                return this.Name.CompareTo(other.Name);

            return -1;
        }
    }
}
