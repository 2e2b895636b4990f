using DORLELIO.Shared.Core.DTOs.EventmanagerModule.SeatingArrangements;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;

/// <summary>
/// Many to many entity between seating arrangement and venue
/// </summary>
public class VenueSeatingArrangementDTO : IComparable<VenueSeatingArrangementDTO>, IEquatable<VenueSeatingArrangementDTO>, ICloneable
{
    /// <summary>
    /// Venue ID
    /// </summary>
    public Guid VenueId { get; set; }

    /// <summary>
    /// Venue object
    /// </summary>
    public VenueDTO Venue { get; set; }

    /// <summary>
    /// SeatingArrangement ID
    /// </summary>
    public Guid SeatingArrangementId { get; set; }

    /// <summary>
    /// SeatingArrangement object
    /// </summary>
    [LocalizeChild]
    public SeatingArrangementDTO SeatingArrangement { get; set; }

    /// <summary>
    /// max capacity with this seating arrangement
    /// </summary>
    public int MaxCapacity { get; set; }

    /// <summary>
    /// Sorts by VenueId alone. Entries for the same venue compare as 0 whatever their arrangement.
    /// </summary>
    public int CompareTo(VenueSeatingArrangementDTO other) => VenueId.CompareTo(other.VenueId);

    /// <summary>
    /// Equal only when both VenueId and SeatingArrangementId match.
    /// </summary>
    public bool Equals(VenueSeatingArrangementDTO other) => other != null && VenueId == other.VenueId && SeatingArrangementId == other.SeatingArrangementId;

    /// <summary>
    /// Shallow copy, so Venue and SeatingArrangement stay shared with the original.
    /// </summary>
    public object Clone() => MemberwiseClone();
}
