using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.HotelInformations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;

/// <summary>
/// Informations about a venue
/// </summary>
public class VenueDTO : EntityDTO, IEquatable<VenueDTO>, IComparable<VenueDTO>, ICloneable
{
    /// <summary>
    /// Venue name
    /// </summary>
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }

    public Guid? FacilityId { get; set; }

    /// <summary>
    /// Facility object
    /// </summary>
    [LocalizeChild]
    public FacilityDTO Facility { get; set; }

    public Guid? FloorId { get; set; }

    /// <summary>
    /// Floor object
    /// </summary>
    [LocalizeChild]
    public FloorDTO Floor { get; set; }

    /// <summary>
    /// minimum Occupancy of guests
    /// </summary>
    public int MinimumOccupancy { get; set; }

    /// <summary>
    /// maximum Occupancy of guests
    /// </summary>
    public int MaximumOccupancy { get; set; }

    /// <summary>
    /// is this ist a virtual venue (is used to combine multible venues)
    /// </summary>
    public bool IsVirtual { get; set; }

    /// <summary>
    /// Order rank
    /// </summary>
    public int? Rank { get; set; }

    /// <summary>
    /// Area in square meter
    /// </summary>
    public string AreaInSquareMeters { get; set; }

    /// <summary>
    /// Both converters are attached, so DateOnly? is read and written by System.Text.Json and
    /// Newtonsoft.Json alike.
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonNullableConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonNullableConverter))]
    /// <summary>
    /// Availability of venue (not possible before this date)
    /// </summary>
    public DateOnly? AvailabilityStartDate { get; set; }

    [JsonConverter(typeof(DateOnlyJsonNullableConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonNullableConverter))]
    /// <summary>
    /// Availability of venue (not possible after this date)
    /// </summary>
    public DateOnly? AvailabilityEndDate { get; set; }

    [LocalizeChild]
    public List<VenueSeatingArrangementDTO> VenueSeatingArrangments { get; set; }

    /// <summary>
    /// Equal when Id matches. Name and all other fields are ignored.
    /// </summary>
    public bool Equals(VenueDTO other) => other != null && Id.Equals(other.Id);

    /// <summary>
    /// Ordinal order by Name, so "Zimmer" sorts before "aula" because uppercase code points come
    /// before lowercase ones.
    /// </summary>
    public int CompareTo(VenueDTO other) => string.Compare(Name, other.Name, StringComparison.Ordinal);

    /// <summary>
    /// MemberwiseClone shares references. The two lists below get per-item clones, while Facility
    /// and Floor stay shared with the original.
    /// </summary>
    public object Clone()
    {
        VenueDTO newObject = (VenueDTO)MemberwiseClone();
        // A null list stays null in the copy.
        if (VenueSeatingArrangments != null)
        {
            newObject.VenueSeatingArrangments = VenueSeatingArrangments.Select(x => (VenueSeatingArrangementDTO)x.Clone()).ToList();
        }

        // Files starts as an empty list but can still be set to null.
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
