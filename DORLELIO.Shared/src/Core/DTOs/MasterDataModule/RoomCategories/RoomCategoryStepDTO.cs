/*
 * Holds one named step of a room category with an optional people count. Unlike the other DTOs
 * here, equality requires Id, RoomCategoryId, NumberOfPeople and Name all to match. The hash still
 * uses Id alone, which keeps equal instances in the same hash bucket.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;

public class RoomCategoryStepDTO : EntityDTO, IEquatable<RoomCategoryStepDTO>, IComparable<RoomCategoryStepDTO>, IId, ICloneable
{
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string Name { get; set; } = "";
    public Guid? RoomCategoryId { get; set; }
    public int? NumberOfPeople { get; set; }
  
    public bool Equals(RoomCategoryStepDTO? other)
    {
        if (other == null)
            return false;
        // Two null RoomCategoryId or NumberOfPeople values count as equal. Name is compared
        // ordinally and case-sensitively, so "Step" and "step" differ.
        if (Id.Equals(other.Id))
            if (RoomCategoryId.Equals(other.RoomCategoryId))
                if (NumberOfPeople.Equals(other.NumberOfPeople))
                    if (Name.Equals(other.Name))
                        return true;
        return false;
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as RoomCategoryStepDTO);
    }

    /// <summary>
    /// Orders by Name with the current culture's string comparison.
    /// </summary>
    public int CompareTo(RoomCategoryStepDTO? other)
    {
        return Name.CompareTo(other.Name);
    }

    /// <summary>
    /// The members declared here are value types or immutable strings, so the memberwise copy can
    /// change without affecting the original.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}
