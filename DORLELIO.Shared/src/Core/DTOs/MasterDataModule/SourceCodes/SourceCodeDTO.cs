/*
 * Carries a source code with a name, short name, active flag, rank, type and attached files.
 * Equality and hashing use the inherited Id, and ordering uses Name. Clone rebuilds Files from
 * cloned items, so the copy's files are separate from the original's.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.MasterDataModule.SourceCodes;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.SourceCodes;
public class SourceCodeDTO : EntityDTO, IEquatable<SourceCodeDTO>, IComparable<SourceCodeDTO>, IId, ICloneable
{
    [Localize("NameId")]
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string Name { get; set; }

    [Localize("ShortNameId")]
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string ShortName { get; set; }
    public bool IsActive { get; set; }
    public int Rank { get; set; }
    public List<FileDTO> Files { get; set; } = new();

    public SourceCodeType SourceCodeType { get; set; }
    public bool IsSeeded { get; set; }
    public bool Equals(SourceCodeDTO? other)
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
        return Equals(obj as SourceCodeDTO);
    }

    /// <summary>
    /// If this Name is null the result is 0, equal to anything. Otherwise a null other or a null
    /// other.Name gives 1, because any string is greater than null; for example "Web" against a
    /// source code with a null Name returns 1.
    /// </summary>
    public int CompareTo(SourceCodeDTO? other)
    {
        return this.Name?.CompareTo(other?.Name) ?? 0;
    }

    public object Clone()
    {
        var clone = (SourceCodeDTO)MemberwiseClone();
        // A null Files list stays null on the clone and is not copied.
        if (this.Files != null)
            clone.Files = this.Files.Select(x => (FileDTO)x.Clone()).ToList();
        return clone;
    }
}
