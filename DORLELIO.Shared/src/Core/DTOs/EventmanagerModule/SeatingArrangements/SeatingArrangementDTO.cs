/*
 * Holds a named seating arrangement with an active flag and attached files. It is equal by Id and
 * ordered by Name, and Clone copies the file list.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.SeatingArrangements;

/// <summary>
/// Seating arrangement / bestuhlung Tables informations
/// </summary>
public class SeatingArrangementDTO : EntityDTO, IEquatable<SeatingArrangementDTO>, IComparable<SeatingArrangementDTO>, ICloneable
{
    /// <summary>
    /// Name
    /// </summary>
    [Required(ErrorMessage = "Name muss angegeben werden")]
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }

    /// <summary>
    /// Is the item active
    /// </summary>
    public bool IsActive { get; set; }

    public bool Equals(SeatingArrangementDTO other) => other != null && Id.Equals(other.Id);

    /// <summary>
    /// Ordinal, case-sensitive name order; a null argument yields 1, so nulls sort first.
    /// </summary>
    public int CompareTo(SeatingArrangementDTO other) => other != null ? string.Compare(Name, other.Name, StringComparison.Ordinal) : 1;

    public object Clone()
    {
        SeatingArrangementDTO newObject = (SeatingArrangementDTO)MemberwiseClone();
        // Files starts as an empty list, so it is null here only if it was set to null. In that
        // case the clone keeps null; otherwise each file is cloned into a new list.
        if (Files != null)
        {
            newObject.Files = Files.Select(x => (FileDTO)x.Clone()).ToList();
        }

        return newObject;
    }

    /// <summary>
    /// Is used to save files for this module
    /// </summary>
    public List<FileDTO> Files { get; set; } = new();
}
