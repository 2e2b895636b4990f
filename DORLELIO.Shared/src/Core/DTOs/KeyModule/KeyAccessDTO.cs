/*
 * Describes a key access entry linked to an article and to key provider settings. Equality and
 * ordering use only Id, and Clone makes a shallow copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.KeyModule;

public class KeyAccessDTO : EntityDTO, IEquatable<KeyAccessDTO>, IComparable<KeyAccessDTO>, IId, ICloneable
{
    [Localize("NameId")]
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string Name { get; set; } = "";
    public Guid ArticleId { get; set; }
    public string? Identification { get; set; }
    public Guid KeyProviderSettingsId { get; set; }


    public object Clone() => this.MemberwiseClone();

    public int CompareTo(KeyAccessDTO other) => Id.CompareTo(other.Id);

    public bool Equals(KeyAccessDTO other)
    {
        // A null other is unequal, and any two instances with the same Id are equal whatever their
        // other values.
        if (other == null) return false;
        return Id.Equals(other.Id);
    }
}
