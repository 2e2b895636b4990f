/*
 * Carries the visibility, requiredness, rank and request source of a condition field, and exposes
 * visibility as a two-way switch position for a toggle control. Setting the switch to anything but
 * Left also clears IsRequired. Clone returns a shallow copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using Galbelix.Blazor.Enums;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations
{

    /// <summary>
    /// DTO with all properties of <see cref="ConditionFieldSettingRequirement"/>.
    /// </summary>
    public class ConditionFieldSettingRequirementDTO :  EntityDTO, IId, ICloneable
    {
        public Guid? ConditionFieldId { get; set; }

        /// <inheritdoc cref="Entities.MasterDataModule.HotelInformations.ConditionFieldSettingRequirement.RequestSource"/>
        public RequestSource RequestSource { get; set; }

        /// <inheritdoc cref="Entities.MasterDataModule.HotelInformations.ConditionFieldSettingRequirement.IsVisible"/>
        public bool IsVisible { get; set; }

		/// <inheritdoc cref="Entities.MasterDataModule.HotelInformations.ConditionFieldSettingRequirement.IsRequired"/>
		public bool IsRequired { get; set; }

        /// <inheritdoc cref="Entities.MasterDataModule.HotelInformations.ConditionFieldSettingRequirement.Rank"/>
        public int Rank { get; set; }

		/// <summary>
		/// Left stands for visible and Right for hidden. The getter reads only IsVisible, while the
		/// setter writes both flags.
		/// </summary>
		public SwitchPosition SwitchButtonPosition
		{
			get
			{
				return IsVisible ? SwitchPosition.Left : SwitchPosition.Right;
			}
			set
			{
				// For example, setting Right while IsRequired is true leaves both flags false.
				// Setting Left afterwards makes the field visible again, but IsRequired stays
				// false.
				if (value != SwitchPosition.Left)
                {
					IsRequired = false;
				}
				IsVisible = value == SwitchPosition.Left;
			}
		}
        /// <summary>
        /// Clones the ConditionFieldSettingRequirementDTO
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The properties declared here hold no lists, so a memberwise copy is all this method
            // does.
            var result = (ConditionFieldSettingRequirementDTO)MemberwiseClone();
            return result;
        }
    }
}
