/*
 * Holds a correspondence template with its per-language contents. Equality and hashing use Id, and
 * sorting uses Name. Clone copies the contents one by one, so the list and the items in the
 * duplicate can be edited without changing the original.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.CorrespondenceTemplates
{
    public class CorrespondenceTemplateDTO : EntityDTO, IEquatable<CorrespondenceTemplateDTO>, IComparable<CorrespondenceTemplateDTO>, IId, ICloneable
    {
        /// <summary>
        /// Required rejects the "" default, so a new template fails validation until it has a name.
        /// </summary>
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";

        /// <summary>
        /// Contents has no default, so it is null unless set, and Clone then leaves it null.
        /// </summary>
        public List<CorrespondenceContentDTO> Contents { get; set; }

        public bool Equals(CorrespondenceTemplateDTO other)
        {
            if (other == null)
                return false;

            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CorrespondenceTemplateDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public int CompareTo(CorrespondenceTemplateDTO other)
        {
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Each content comes from CorrespondenceContentDTO.Clone, which is shallow, so each copied
        /// content keeps the original's strings and CorrenspondenceTemplateId.
        /// </summary>
        public object Clone()
        {
            var projectDuplicate = (CorrespondenceTemplateDTO)MemberwiseClone();
            projectDuplicate.Contents = Contents?.Select(x => (CorrespondenceContentDTO)x.Clone()).ToList();
            return projectDuplicate;
        }
    }
}
