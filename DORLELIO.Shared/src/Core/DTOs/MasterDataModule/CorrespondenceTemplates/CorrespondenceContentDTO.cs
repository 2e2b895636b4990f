/*
 * Holds one language version of a correspondence template: subject, content and document type,
 * plus a key back to the template through CorrenspondenceTemplateId. Equality, hashing and
 * ordering all use Id. Clone is a plain shallow copy, and CorrespondenceTemplateDTO.Clone calls it
 * for each content.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.MasterDataModule.CorrespondenceTemplates;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates
{
    public class CorrespondenceContentDTO : EntityDTO, IEquatable<CorrespondenceContentDTO>, IComparable<CorrespondenceContentDTO>, IId, ICloneable
    {
        public Guid? CorrenspondenceTemplateId { get; set; }

        /// <summary>
        /// Required rejects empty strings by default, so the "" start value fails validation until
        /// a language code is set.
        /// </summary>
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string IsoLanguage { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Content { get; set; } = "";
        public DocumentType DocumentType { get; set; }

        public bool Equals(CorrespondenceContentDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CorrespondenceContentDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public int CompareTo(CorrespondenceContentDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
