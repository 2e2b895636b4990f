/*
 * Describes how a dispatch is carried out: a localized name and description, a dispatch type, an
 * active flag, its options and a linked correspondence template. Like DispatchOptionDTO, it
 * declares its own Id instead of deriving from EntityDTO, and equality, hashing and ordering all
 * use that Id. Mapster skips the options, the template and the document name when mapping into
 * this type, so those are filled separately.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings
{
    public class DispatchSettingDTO : IEquatable<DispatchSettingDTO>, IComparable<DispatchSettingDTO>, IId, ICloneable
    {
        public Guid Id { get; set; }
        [LocalizeAttribute("NameId")]
        public string Name { get; set; } = "";
        [LocalizeAttribute("DescriptionId")]
        public string Description { get; set; } = "";
        public DispatchType? DispatchType { get; set; }
        /// <summary>
        /// New settings start out active.
        /// </summary>
        public bool IsActive { get; set; } = true;


        [AdaptIgnore(MemberSide.Destination)]
        public List<DispatchOptionDTO> DispatchOptions { get; set; }= new();
        
        [AdaptIgnore(MemberSide.Destination)]
        public CorrespondenceTemplateDTO CorrespondenceTemplate { get; set; }

        [AdaptIgnore(MemberSide.Destination)]
        public string CorrespondenceDocumentName { get; set; } = "";

        public bool Equals(DispatchSettingDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DispatchSettingDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public int CompareTo(DispatchSettingDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        /// <summary>
        /// The copy gets a new options list built from each option's Clone, so its options are
        /// separate objects. CorrespondenceTemplate and the other references are still shared with
        /// the original through MemberwiseClone.
        /// </summary>
        public object Clone()
        {
            var dispatchSetting = (DispatchSettingDTO)MemberwiseClone();
            dispatchSetting.DispatchOptions = new();
            foreach (var dispatchOption in DispatchOptions)
                dispatchSetting.DispatchOptions.Add((DispatchOptionDTO)dispatchOption.Clone());
            return dispatchSetting;
        }
    }
}
