/*
 * Describes a report indicator with its tile output type, facility category, identifier, English
 * and default descriptions, two order numbers, and lists of linked indicator categories and
 * categories. Equals, GetHashCode and CompareTo all go by Id, so sorted lists follow Id rather
 * than DisplayOrder or Order.
 */
using System;
using System.Collections.Generic;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Enums.ReportingModule;

namespace DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences
{
    public class IndicatorDTO : IEquatable<IndicatorDTO>, IComparable<IndicatorDTO>, IId
    {

        public Guid Id { get; set; }
        public TileOutputType TileOutputType { get; set; }
        public FacilityCategory FacilityCategory { get; set; }
        public string Identifier { get; set; } = "";
        public string DescriptionEN { get; set; } = "";
        public string Description { get; set; } = "";

        public int DisplayOrder { get; set; }
        public int Order { get; set; }

        public List<IndicatorCategoryDTO> IndicatorCategories { get; set; } = new List<IndicatorCategoryDTO>();
        public List<CategoryDTO> Categories { get; set; } = new List<CategoryDTO>();

        /// <summary>
        /// created a clone of this object
        /// </summary>
        /// <returns></returns>
        public IndicatorDTO Clone()
        {
            // MemberwiseClone is shallow, so the clone and the original share the same
            // IndicatorCategories and Categories lists and an item added to one shows in both,
            // unlike PreferenceDTO.Clone, which copies its dispatch list.
            var memeberDto =(IndicatorDTO)this.MemberwiseClone();

            return memeberDto;
        }


        public bool Equals(IndicatorDTO? other)
        {
            if (other == null) return false;

            return this.Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as IndicatorDTO);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public int CompareTo(IndicatorDTO? other)
        {
            return this.Id.CompareTo(other.Id);
        }


    }
}
