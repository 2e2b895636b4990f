/*
 * Describes a template file with a name, description, identifier, file location and category,
 * under its own Guid Id. Equality and hashing use Id, ordering uses Name, and Clone is a
 * memberwise copy.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Shareds
{
    public class TemplateDTO : IEquatable<TemplateDTO>, IComparable<TemplateDTO>, IId, ICloneable
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Name and Description start as empty strings, which the Required attribute rejects, so
        /// validation fails until both are filled in.
        /// </summary>
        [Localize("NameId")]
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Name { get; set; } = "";

        [Localize("DescriptionId")]
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Description { get; set; } = "";
        public string Identifier { get; set; }
        public string FileUrl { get; set; }
        public string Category { get; set; }


        public bool Equals(TemplateDTO? other)
        {
            if (other != null)
            {
                return Id.Equals(other.Id);
            }
            else
            {
                return false;
            }
        }

        public override bool Equals(object? obj)
        {
            return Equals(obj as TemplateDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// A null other gives 1, so any template sorts after null, as the IComparable convention
        /// expects. Otherwise Name decides, with culture-sensitive comparison.
        /// </summary>
        public int CompareTo(TemplateDTO? other)
        {
            if (other != null)
            {
                return Name.CompareTo(other.Name);
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// Every property is a string or a Guid, so the memberwise copy is independent of the
        /// original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
