/*
 * Holds an overbooking with localized names, a description, a theme and its categories. Clone
 * gives the copy its own category list with each category cloned, so editing the copy's categories
 * leaves the source untouched. Ordering goes by Name while equality goes by Id, so ordering and
 * equality can disagree.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings
{
    /// <inheritdoc cref="Entities.MasterDataModule.Overbooking.Overbooking"/>
    public class OverbookingDTO : EntityDTO, IEquatable<OverbookingDTO>, IComparable<OverbookingDTO>, IId, ICloneable
    {
        /// <inheritdoc cref="Entities.MasterDataModule.Overbooking.Overbooking.Name"/>
        [LocalizeAttribute("NameId")]
        public string Name { get; set; }
        /// <inheritdoc cref="Entities.MasterDataModule.Overbooking.Overbooking.ShortName"/>
        [LocalizeAttribute("ShortNameId")]
        public string ShortName { get; set; }
        /// <inheritdoc cref="Entities.MasterDataModule.Overbooking.Overbooking.Description"/>
        public string Description { get; set; }
        /// <inheritdoc cref="Entities.MasterDataModule.Overbooking.Overbooking.Theme"/>
        public string Theme { get; set; }

        /// <inheritdoc cref="Entities.MasterDataModule.Overbooking.Overbooking.OverbookingCategories"/>
        [LocalizeChild()]
        public List<OverbookingCategoryDTO> OverbookingCategories { get; set; }

        /// <summary>
        /// Clones the OverbookingDTO
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            var result = (OverbookingDTO)MemberwiseClone();
            // OverbookingCategories must not be null here, or Select throws.
            result.OverbookingCategories = OverbookingCategories.Select(x => (OverbookingCategoryDTO)x.Clone()).ToList();
            return result;
        }

        /// <inheritdoc/>
        public int CompareTo(OverbookingDTO other)
        {
            // string.CompareTo compares using the current culture. A null Name on this instance
            // throws.
            return Name.CompareTo(other.Name);
        }
        /// <inheritdoc/>
        public bool Equals(OverbookingDTO other)
        {
            if (other == null)
            {
                return false;
            }
            // Id comes from EntityDTO, so two DTOs with the same Id but different names count as
            // equal.
            return Id.Equals(other.Id);
        }
    }
}
