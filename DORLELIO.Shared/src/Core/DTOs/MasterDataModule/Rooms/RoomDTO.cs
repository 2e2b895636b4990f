/*
 * Carries a room: its number, guest and bed limits, texts and availability window, plus references
 * to status, type, category, facility, floor and equipment. Related rooms appear as nested RoomDTO
 * lists, so a room can hold other complete rooms. Equality and hashing use the inherited Id, and
 * ordering uses Name. Clone deep-copies the nested room, file and equipment lists by recursion,
 * while the single referenced objects and ParentRooms stay shared with the original.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Shareds;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.Text.Json.Serialization;
using DORLELIO.Shared.Core.Converter;
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms
{
    public class RoomDTO : EntityDTO, IEquatable<RoomDTO>, IComparable<RoomDTO>, IId, ICloneable
    {
        [Localize("NameId")]
        public string Name { get; set; }

        /// <summary>
        /// Required plus StringLength makes validation fail on a null or empty room number and on
        /// one longer than 50 characters.
        /// </summary>
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        [StringLength(50)]
        public string RoomNumber { get; set; }
        public int? Rank { get; set; }

        [StringLength(50)]
        public string? Phone { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool HasSeparationLine { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool HasStatistics { get; set; }

        public float? OwnerCommission { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsTaxLiable { get; set; }
        public int MinimumNumberOfGuests { get; set; }
        public int? StandardNumberOfGuests { get; set; }
        public int? MaximumNumberOfGuests { get; set; }
        public int? FixedBeds { get; set; }
        public int? MaximumBabyBeds { get; set; }
        public int? MaximumExtraBeds { get; set; }
        public string? Size { get; set; }
        public bool IsCopy { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsVirtualRoom { get; set; }

        /// <summary>
        /// Nested rooms are full RoomDTO instances, each with its own lists, and Clone copies this
        /// list recursively.
        /// </summary>
        [LocalizeChild]
        public List<RoomDTO> RoomAssociatedRooms { get; set; }
        /// <summary>
        /// The constructor does not set this list and Clone does not replace it, so it may be null
        /// and a clone shares the same list with its source.
        /// </summary>
        public List<RoomDTO>? ParentRooms { get; set; }
        [Localize("ConfirmationTextId")]
        public string? ConfirmationText { get; set; }
        public string? ConfirmationTextStyle { get; set; }

        [Localize("InternalSalesTextId")]
        public string? InternalSalesText { get; set; }
        public string? InternalSalesTextStyle { get; set; }

        /// <summary>
        /// Each serializer reads only its own attribute, so both are needed for the nullable
        /// DateOnly to pass through the project converter under either library.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonNullableConverter))]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateOnlyJsonNullableConverter))]
        public DateOnly? AvailabilityStartDate { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonNullableConverter))]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateOnlyJsonNullableConverter))]
        public DateOnly? AvailabilityEndDate { get; set; }
        #region Foreign        
        [LocalizeChild]
        public RoomStatusDTO RoomStatus { get; set; }
        /// <summary>
        /// Each foreign Id sits beside its navigation object, and nothing in this class keeps the
        /// pair consistent, so setting one does not update the other.
        /// </summary>
        public Guid? RoomTypeId { get; set; }

        [LocalizeChild]
        public RoomTypeDTO RoomType { get; set; }
        public Guid? RoomCategoryId { get; set; }

        [LocalizeChild]
        public RoomCategoryDTO RoomCategory { get; set; }
        public string? RoomCategoryName { get; set; }
        public Guid? FacilityId { get; set; }

        [LocalizeChild]
        public FacilityDTO Facility { get; set; }
        public Guid? FloorId { get; set; }

        [LocalizeChild]
        public FloorDTO Floor { get; set; }

        [LocalizeNM("Equipment")]
        public List<EquipmentDTO> Equipments { get; set; }
        #endregion
        public bool Selected { get; set; }
        /// <summary>
        /// This list is initialized here and again in the constructor. After construction Files,
        /// Equipments, RoomAssociatedRooms and OutofOrderRooms are non-null, but ParentRooms is
        /// not.
        /// </summary>
        public List<FileDTO> Files { get; set; } = new();

        [LocalizeChild]
        [LocalizeNM("OutOfOrderRoom")]
        public List<RoomDTO> OutofOrderRooms { get; set; } = new();

        public RoomDTO()
        {
            this.Equipments = new List<EquipmentDTO>();
            this.Files = new List<FileDTO>();
            this.RoomAssociatedRooms = new List<RoomDTO>();

        }

        /// <summary>
        /// Uses culture-sensitive ordering on Name, independent of equality, so rooms with equal
        /// names compare as 0 even with different Ids.
        /// </summary>
        public int CompareTo(RoomDTO? other)
        {
            return this.Name.CompareTo(other.Name);
        }

        public bool Equals(RoomDTO? other)
        {
            if (other == null)
                return false;
            return Id.Equals(other.Id);
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as RoomDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        public object Clone()
        {
            // After MemberwiseClone, RoomStatus, RoomType, RoomCategory, Facility, Floor and
            // ParentRooms still point at the original objects. Only the four lists below are
            // rebuilt.
            var clone = (RoomDTO)this.MemberwiseClone();
           
            // Each list is checked for null because any of them can be set to null. A null list
            // stays null on the clone.
            if (this.RoomAssociatedRooms != null)
                clone.RoomAssociatedRooms = this.RoomAssociatedRooms.Select(x => (RoomDTO)x.Clone()).ToList();
            if (this.Files != null)
                clone.Files = this.Files.Select(x => (FileDTO)x.Clone()).ToList();
            if (this.Equipments != null)
                clone.Equipments = this.Equipments.Select(x => (EquipmentDTO)x.Clone()).ToList();
            if (this.OutofOrderRooms != null)
                clone.OutofOrderRooms = this.OutofOrderRooms.Select(x => (RoomDTO)x.Clone()).ToList();
            return clone;
        }

        /// <summary>
        /// Shares every list and nested object with the original.
        /// </summary>
        public object ShallowClone()
        {
            return (RoomDTO)this.MemberwiseClone();
        }
    }
}
