/*
 * Holds one day's overbooking assignment for a room category, optionally narrowed by child level,
 * source code, bed type and person count. Equality, hashing and ordering all go by Id alone, so
 * two instances with the same Id match in sets and dictionaries even when their other fields
 * differ.
 */
using Mapster;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings
{
    public class OverbookingAssignmentDTO : EntityDTO, IEquatable<OverbookingAssignmentDTO>, IComparable<OverbookingAssignmentDTO>, IId, PricingSystem.DailyPricesV2s.IAssignment
    {
        [JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
        public DateOnly Date { get; set; }
        public Guid? RoomCategoryId { get; set; }
        public Guid? OverbookingId { get; set; }

        /// <summary>
        /// Mapster skips this navigation when mapping onto this type, so it stays unset after
        /// adaptation.
        /// </summary>
        [AdaptIgnore(MemberSide.Destination)]
        public virtual OverbookingDTO Overbooking { get; set; }
        /// <summary>
        /// Reads through to OverbookingId, so it always matches that field.
        /// </summary>
        public Guid? DataId => OverbookingId;

        public Guid? ChildLevelId { get; set; }
        public Guid? SourceCodeId { get; set; }
        public BedType? BedType { get; set; }
        public int? PersonCount { get; set; }
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Dereferences other without a check, so a null argument throws.
        /// </summary>
        public int CompareTo(OverbookingAssignmentDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        public bool Equals(OverbookingAssignmentDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as OverbookingAssignmentDTO);
        }
    }
}
