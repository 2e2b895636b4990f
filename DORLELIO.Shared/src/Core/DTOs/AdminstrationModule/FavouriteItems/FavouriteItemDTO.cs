/*
 * Holds a favourite entry with optional text, icon and link and an int Level. It equates and
 * hashes by Id but sorts by Text, and it has no Clone.
 */
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Users;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AdminstrationModule.FavouriteItems;

public class FavouriteItemDTO : EntityDTO, IId, IComparable<FavouriteItemDTO>, IEquatable<FavouriteItemDTO>
{
    public string? Text { get; set; }
    public string? Icon { get; set; }
    public string? Link { get; set; }
    public int Level { get; set; }


    /// <summary>
    /// The static string.Compare accepts a null Text and sorts null before any string, but other
    /// itself must be non-null.
    /// </summary>
    public int CompareTo(FavouriteItemDTO? other)
    {
        return string.Compare(Text, other.Text);
    }

    public bool Equals(FavouriteItemDTO? other)
    {
        if (other == null)
            return false;
        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as FavouriteItemDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
