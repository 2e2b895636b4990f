using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventTypes;

/// <summary>
/// event type entity
/// </summary>
public class EventTypDTO : EntityDTO, IEquatable<EventTypDTO>, IComparable<EventTypDTO>, ICloneable
{
    /// <summary>
    /// Name of the event type
    /// </summary>
    [Required(ErrorMessage = "Name muss angegeben werden")]
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }

    /// <inheritdoc/>
    public bool Equals(EventTypDTO other) => other != null && Id.Equals(other.Id);

    /// <inheritdoc/>
    public int CompareTo(EventTypDTO other) => other != null ? string.Compare(Name, other.Name, StringComparison.Ordinal) : 1;


    /// <inheritdoc/>
    public object Clone() => (EventTypDTO)MemberwiseClone();
}
