/*
 * Holds a named rental duration and its entries. Equality uses the Id, sorting uses the Name, and
 * Clone copies the entry list.
 */
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.Enums.EventmanagerModule;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.RentalDurations;

/// <summary>
/// Rental duration
/// </summary>
public class RentalDurationDTO : EntityDTO, IEquatable<RentalDurationDTO>, IComparable<RentalDurationDTO>, ICloneable
{
    /// <summary>
    /// Name
    /// </summary>
    [Required(ErrorMessage = "Name muss angegeben werden")]
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }

    /// <summary>
    /// All entrys to RentalDurations
    /// </summary>
    [LocalizeChild]
    public List<RentalDurationEntryDTO> RentalDurationEntries { get; set; }

    public bool Equals(RentalDurationDTO other) => other != null && Id.Equals(other.Id);

    /// <summary>
    /// A null argument sorts before this instance, because 1 is returned. Ordinal comparison orders
    /// by character code, so "Zeit" comes before "abend".
    /// </summary>
    public int CompareTo(RentalDurationDTO other) => other != null ? string.Compare(Name, other.Name, StringComparison.Ordinal) : 1;

    public object Clone()
    {
        RentalDurationDTO newObject = (RentalDurationDTO)MemberwiseClone();
        if (RentalDurationEntries != null)
        {
            // Entries are copied with MemberwiseClone, so each copied entry still shares its
            // RentalDuration reference with the original entry.
            newObject.RentalDurationEntries = RentalDurationEntries.Select(x => (RentalDurationEntryDTO)x.Clone()).ToList();
        }

        return newObject;
    }
}
