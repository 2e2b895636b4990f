/*
 * Describes a piece of equipment with a localized name, attached files and status flags. Equality
 * and hashing use Id, and sorting uses Name. Clone copies the file list item by item, so a
 * duplicate's files can change without affecting the original's.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments
{
    public class EquipmentDTO : EntityDTO, IEquatable<EquipmentDTO>, IComparable<EquipmentDTO>, IId, ICloneable
    {
        [LocalizeAttribute("NameId")]
        public string Name { get; set; } = string.Empty;

        public List<FileDTO> Files { get; set; } = new();

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool IsActive { get; set; }

        public bool IsPredefined { get; set; }

        public bool IsSeeded { get; set; }

        public bool IsDeleted { get; set; }

        public Guid? TemplateId { get; set; }

        /// <summary>
        /// A null other returns 1, so this instance counts as greater. Otherwise Name is compared
        /// with a culture-aware comparison.
        /// </summary>
        public int CompareTo(EquipmentDTO other)
        {
            return other == null ? 1 : Name.CompareTo(other.Name);
        }

        public bool Equals(EquipmentDTO other)
        {
            return other != null && Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EquipmentDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Files are copied through FileDTO.Clone when present. A null Files stays null in the
        /// copy.
        /// </summary>
        public object Clone()
        {
            var x = (EquipmentDTO)MemberwiseClone();
            if (Files != null)
                x.Files = Files.Select(x => (FileDTO)x.Clone()).ToList();
            return x;
        }
    }
}
