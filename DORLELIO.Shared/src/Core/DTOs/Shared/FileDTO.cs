/*
 * Carries one file's metadata and per-item flags, but its identity rests on Id alone. Equals,
 * GetHashCode and CompareTo all read only Id, so two instances with different names or URLs but
 * the same Id count as equal, collapse to one entry in a HashSet and sort side by side.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Enums.Shared;
using System.Text.Json.Serialization;
using DORLELIO.Shared.Core.Helpers;

namespace DORLELIO.Shared.Core.DTOs.Shared;

public class FileDTO : IEquatable<FileDTO>, IComparable<FileDTO>, IId, ICloneable
{
    public Guid Id { get; set; }
    public Guid? HotelId { get; set; }
    public Guid? EntityId { get; set; }
    public string? FileUrl { get; set; }
    public string? FileName { get; set; }
    public string? FileLabel { get; set; }
    public FileType? FileType { get; set; }
    public string? UploadFileCategory { get; set; }
    public bool IsNew { get; set; }
    public bool Delete { get; set; }
    public bool Scale { get; set; }
    public bool Copy { get; set; }
    public bool IsPredefined { get; set; }
    public bool IgnoreAssingment { get; set; }
    public bool TextInputReadonly { get; set; }

    public string TextInputLabelText { get; set; } = "";

    public string PreviewIconUrl { get; set; } = "";

    public bool Equals(FileDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as FileDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    /// <summary>
    /// Orders by Guid comparison, so a sorted list of files follows Id order rather than FileName
    /// or FileLabel.
    /// </summary>
    public int CompareTo(FileDTO? other)
    {
        return Id.CompareTo(other.Id);
    }

    public object Clone()
    {
        // Gives a shallow copy, and reassigning a property on the clone leaves the original
        // unchanged.
        return MemberwiseClone();
    }
}
