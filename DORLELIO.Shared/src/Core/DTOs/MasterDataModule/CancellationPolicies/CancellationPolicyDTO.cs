/*
 * Holds a cancellation policy and its levels as a data object, with DataAnnotations rules on its
 * fields. Equals and the hash use Id, and sorting uses Name with a culture-aware comparison. The
 * nested validation attribute scans the level list for two entries that
 * CancellationLevelDTO.Equals treats as the same, which for levels with different Ids means the
 * same FromDays.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.CancellationPolicy;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies
{
    public class CancellationPolicyDTO : EntityDTO, IComparable<CancellationPolicyDTO>, IEquatable<CancellationPolicyDTO>,
        IId,
        ICloneable
    {
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        [LocalizeAttribute("NameId")]
        public string Name { get; set; }
        
        public string Identifier { get; set; }

        /// <summary>
        /// Because this property is nullable, Required can reject it when set to null. A new
        /// instance starts at Fixed.
        /// </summary>
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public CancellationPolicyWarrantyType? WarrantyType { get; set; } = CancellationPolicyWarrantyType.Fixed;

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public int WarrantyAmount { get; set; }

        public bool IsSeeded { get; set; }

        public bool IsDeleted { get; set; }

        [CancellationLevelsValidation(ErrorMessage = "Die Anzahl der Tage innerhalb der Stornostufen sind identisch")]
        public List<CancellationLevelDTO>? CancellationLevels { get; set; }
        public bool Equals(CancellationPolicyDTO? other)
        {
            return other != null && Id.Equals(other.Id);
        }

        
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as CancellationPolicyDTO);
        }
        public int CompareTo(CancellationPolicyDTO other)
        {
            return Name.CompareTo(other.Name);
        }
        
        public object Clone()
        {
            var cancellationPolicy = (CancellationPolicyDTO)MemberwiseClone();
            // Levels are rebuilt from each level's Clone. Each cloned level still points to the
            // original policy through CancellationPolicy. A null CancellationLevels stays null.
            cancellationPolicy.CancellationLevels =
                CancellationLevels?.Select(x => (CancellationLevelDTO)x.Clone()).ToList();
            return cancellationPolicy;
        }

        /// <summary>
        /// Starts with an empty level list, so a new policy passes the level validation and Clone
        /// has a list to copy. The list is null only if null is assigned to it.
        /// </summary>
        public CancellationPolicyDTO()
        {
            CancellationLevels = new List<CancellationLevelDTO>();
        }

        public class CancellationLevelsValidationAttribute : ValidationAttribute
        {
            public override bool IsValid(object value)
            {
                // A missing level list counts as valid.
                if (value == null)
                    return true;

                var isValid = true;

                var cancellationLevels = (value as ICollection<CancellationLevelDTO>).ToList();

                foreach (var item in cancellationLevels)
                {
                    // Each level is compared only with levels of a different Id, so it is never
                    // matched against itself, and Equals can then only match on FromDays. For
                    // example, levels with FromDays 30, 14 and 30 fail on the first and third.
                    // Levels that share an Id are never compared with each other.
                    foreach (var cancellationLevel in cancellationLevels.Where(x => x.Id != item.Id).ToList())
                    {
                        if (cancellationLevel.Equals(item)) return false;
                    } 
                }
                
                return isValid;
            }
        }
    }
}
