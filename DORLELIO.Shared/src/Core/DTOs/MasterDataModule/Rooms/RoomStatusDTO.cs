/*
 * Describes a room status with a display name, an optional identifier and color, and check-in
 * flags. Equality and hashing use the inherited Id, ordering uses Name, and Clone is a memberwise
 * copy.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Shareds;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;

public class RoomStatusDTO : EntityDTO, IEquatable<RoomStatusDTO>, IComparable<RoomStatusDTO>, IId, ICloneable
{
    /// <summary>
    /// Name defaults to an empty string, which the Required attribute rejects, so validation fails
    /// until a name is given.
    /// </summary>
    [StringLength(255)]
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    [Localize("NameId")]
    public string Name { get; set; } = string.Empty;
    public string? Identifier { get; set; }

    [StringLength(50)]
    public string? Color { get; set; }

 
    public bool CanCheckin { get; set; }
    /// <summary>
    /// Turns the flag into a sort key, 0 for true and 1 for false, so an ascending sort on this
    /// index lists statuses that allow check-in first.
    /// </summary>
    public int CanCheckinIndex { get { return this.CanCheckin ? 0 : 1; } }
    public bool AssignAfterCheckin { get; set; }
    public bool IsSeeded { get; set; }
    public bool Equals(RoomStatusDTO? other)
    {
        if (other == null)
            return false;
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as RoomStatusDTO);
    }

    public int CompareTo(RoomStatusDTO? other)
    {
        return Name.CompareTo(other.Name);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
