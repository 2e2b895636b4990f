/*
 * Carries a room category between layers: descriptive texts, guest and bed counts, an optional
 * category type, and lists of equipment, files and per-person steps. Equality and hashing use the
 * Id inherited from EntityDTO, while sorting uses the standard guest count, so two categories can
 * compare as 0 and still not be equal. Clone deep-copies the three lists item by item, while
 * ShallowClone leaves them shared with the source.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Shareds;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories
{
    public class RoomCategoryDTO : EntityDTO, IEquatable<RoomCategoryDTO>, IComparable<RoomCategoryDTO>, IId, ICloneable
    {
        #region Properties
        [Localize("NameId")]
        public string Name { get; set; }

        /// <summary>
        /// Data annotations validation rejects a ShortName longer than 50 characters.
        /// </summary>
        [StringLength(50)]
        public string ShortName { get; set; }

        public Guid? RoomCategoryTypeId { get; set; }
        [LocalizeChild]
        public RoomCategoryTypeDTO RoomCategoryType { get; set; }

        public int? MinimumNumberOfGuests { get; set; }

        public int? StandardNumberOfGuests { get; set; }

        public int? MaximumNumberOfGuests { get; set; }

        [Localize("ReservationTextId")]
        public string? ReservationText { get; set; }

        [Localize("InternalSalesTextId")]
        public string? InternalSalesText { get; set; }
        public string Size { get; set; }
        public int? MaximumExtraBeds { get; set; }
        public int? FixedBeds { get; set; }
    
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool InStatistic { get; set; }

        [LocalizeNM("Equipment")]
        public List<EquipmentDTO> Equipments { get; set; }
        /// <summary>
        /// The constructor assigns new lists again, so after construction Equipments, Files and
        /// Steps are all non-null empty lists.
        /// </summary>
        public List<FileDTO> Files { get; set; } = new();


        #endregion
        public bool IsChecked { get; set; }
        public List<RoomCategoryStepDTO>? Steps { get; set; }
        public RoomCategoryDTO()
        {
            this.Equipments = new List<EquipmentDTO>();
            this.Files = new List<FileDTO>();
            this.Steps = new();
        }

        /// <summary>
        /// Matches on the inherited Id alone and ignores names, counts and lists, so sets and
        /// dictionaries treat two versions of the same category as one entry.
        /// </summary>
        public bool Equals(RoomCategoryDTO? other)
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
            return Equals(obj as RoomCategoryDTO);
        }

        /// <summary>
        /// A missing guest count counts as 0: a category with null StandardNumberOfGuests against
        /// one with 2 gives 0.CompareTo(2) = -1, so it sorts first.
        /// </summary>
        public int CompareTo(RoomCategoryDTO? other)
        {
            return (this.StandardNumberOfGuests ?? 0).CompareTo(other.StandardNumberOfGuests ?? 0);
        }

        public object Clone()
        {
            // MemberwiseClone copies references, so RoomCategoryType stays shared with the
            // original. The next three lines replace each list with a list of cloned items, so
            // edits to the clone's children do not reach the original.
            var clone = (RoomCategoryDTO)this.MemberwiseClone();
            clone.Files = this.Files.Select(x => (FileDTO)x.Clone()).ToList();
            clone.Equipments = this.Equipments.Select(x => (EquipmentDTO)x.Clone()).ToList();
            clone.Steps = this.Steps.Select(x => (RoomCategoryStepDTO)x.Clone()).ToList();
            return clone;
        }
        /// <summary>
        /// Returns a copy that shares every list and child with the original, so adding to
        /// clone.Files also changes this instance.
        /// </summary>
        public object ShallowClone()
        {
            return (RoomCategoryDTO)this.MemberwiseClone();
        }
    }
}
