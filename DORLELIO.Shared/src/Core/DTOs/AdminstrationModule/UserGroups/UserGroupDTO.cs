/*
 * Describes a user group with a required Name of at most 255 characters, a Permissions string and
 * the users in it. Equality and hashing use Id, while sorting uses Name with culture-sensitive
 * comparison.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.UserGroups;

public class UserGroupDTO : EntityDTO, IId, IComparable<UserGroupDTO>, IEquatable<UserGroupDTO>, ICloneable
{
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    [StringLength(255, ErrorMessage = "Name ist zu lang. Maximal 255 Zeichen erlaubt")]
    public string Name { get; set; } = null!;
    public string? Permissions { get; set; }
    public string? Identifier { get; set; }
    public bool IsSeeded { get; set; }
    public bool IsDeleted { get; set; }


    public List<UserDTO> Users { get; set; } = new List<UserDTO>();

    public int CompareTo(UserGroupDTO other)
    {
        return Name.CompareTo(other.Name);
    }

    public bool Equals(UserGroupDTO? other)
    {
        if (other == null)
            return false;
        return Id.Equals(other.Id);
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as UserGroupDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    /// <summary>
    /// Shallow copy: the clone shares the same Users list instance, so adding or removing users on
    /// either one affects both. UserDTO.Clone calls this for each group.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}
