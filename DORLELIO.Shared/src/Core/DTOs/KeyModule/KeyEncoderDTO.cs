/*
 * Describes a key encoder tied to key provider settings. Equality and ordering compare Id only,
 * Equals returns false for null, and Clone is a shallow copy.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.KeyModule;

public class KeyEncoderDTO : EntityDTO, IEquatable<KeyEncoderDTO>, IComparable<KeyEncoderDTO>, IId, ICloneable
{
    public string Name { get; set; }
    public string Identification { get; set; }
    public Guid KeyProviderSettingsId { get; set; }


    public object Clone() => MemberwiseClone();

    public int CompareTo(KeyEncoderDTO other) => Id.CompareTo(other.Id);

    public bool Equals(KeyEncoderDTO other)
    {
        if (other == null) return false;
        return Id.Equals(other.Id);
    }
}
