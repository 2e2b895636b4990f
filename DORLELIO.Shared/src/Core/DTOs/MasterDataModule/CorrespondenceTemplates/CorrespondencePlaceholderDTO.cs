/*
 * Describes a placeholder for correspondence texts: a Context, Table and Column linked to a
 * Placeholder token, plus a localized Name, a sort value, a category and a type. Equality and
 * hashing go by Id, sorting goes by Name, and Clone is a shallow copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;
using Mapster;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates
{
    public class CorrespondencePlaceholderDTO : EntityDTO, IEquatable<CorrespondencePlaceholderDTO>, IComparable<CorrespondencePlaceholderDTO>, IId, ICloneable
    {
        /// <summary>
        /// Every required string here starts as "", and Required treats an empty string as missing,
        /// so a new placeholder fails validation until each one is filled.
        /// </summary>
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Context { get; set; } = "";
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Table { get; set; } = "";
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Column { get; set; } = "";
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Placeholder { get; set; } = "";
        [LocalizeAttribute("NameId")]
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Name { get; set; } = "";
        public string Identifier { get; set; }
        /// <summary>
        /// Nullable but starts at 0, so it is empty only if null is assigned.
        /// </summary>
        public int? Sort { get; set; } = 0;
        public PlaceholderCategory PlaceholderCategory { get; set; }
        public PlaceholderType PlaceholderType { get; set; }

        /// <summary>
        /// Mapster does not write this member when mapping into the DTO, so the category name has
        /// to be assigned separately.
        /// </summary>
        [AdaptIgnore(MemberSide.Destination)]
        public string PlaceholderCategoryName { get; set; }

        public bool Equals(CorrespondencePlaceholderDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CorrespondencePlaceholderDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Sorts by Name using culture-aware string comparison.
        /// </summary>
        public int CompareTo(CorrespondencePlaceholderDTO other)
        {
            return Name.CompareTo(other.Name);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
