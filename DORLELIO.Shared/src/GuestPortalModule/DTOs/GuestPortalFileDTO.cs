/*
 * Describes a file attached to a hotel or another entity for the guest portal. It is identified,
 * hashed and ordered by Id alone, and can be copied through Clone.
 */
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalFileDTO : IEquatable<GuestPortalFileDTO>, IComparable<GuestPortalFileDTO>, IId, ICloneable
{
    #region Public Properties
    public Guid Id { get; set; }
    public Guid? HotelId { get; set; }
    public Guid? EntityId { get; set; }
    public string? FileUrl { get; set; }
    public string? FileName { get; set; }
    public string? FileLabel { get; set; }
    public int? FileType { get; set; }
    public string? UploadFileCategory { get; set; }
    #endregion Public Properties

    #region IEquatable

    public bool Equals(GuestPortalFileDTO other)
    {
        if (other == null)
        {
            return false;
        }
        return this.Id.Equals(other.Id);
    }

    public override bool Equals(object? obj)
    {
        return this.Equals(obj as GuestPortalFileDTO);
    }

    public override int GetHashCode()
    {
        return this.Id.GetHashCode();
    }

    public int CompareTo(GuestPortalFileDTO? other)
    {
        return this.Id.CompareTo(other.Id);
    }

    #endregion IEquatable

    /// <summary>
    /// MemberwiseClone makes a shallow copy. Every property is a Guid, a nullable value or an
    /// immutable string, so the copy shares no mutable state with its source.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }
}
