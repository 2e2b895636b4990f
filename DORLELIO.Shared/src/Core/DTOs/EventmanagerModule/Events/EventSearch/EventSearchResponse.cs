using DORLELIO.Shared.Core.DTOs.EventmanagerModule.SeatingArrangements;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

/// <summary>
/// Contains available venue and seating options for a proposed event booking.
/// </summary>
public class EventSearchResponse
{
    /// <summary>
    /// Dispay name of the venue (e.g. room name).
    /// </summary>
    public string RoomName { get; set; }

    /// <summary>
    /// Maximum number of adults the venue can accommodate.
    /// </summary>
    public int MaxNumberOfAdultGuests { get; set; }

    /// <summary>
    /// Maximum number of children the venue can accommodate.
    /// </summary>
    public int MaxNumberOfChildGuests { get; set; }

    /// <summary>
    /// List of available equipment for the venue.
    /// </summary>
    public List<EquipmentDTO> Equipments { get; set; }

    /// <summary>
    /// List of seating arrangement options lin thsi current proposal.
    /// </summary>
    public List<SeatingArrangementDTO> SeatingArrangements { get; set; }

    /// <summary>
    /// List of available packages - based on thswe search rquest, such as guests, time ranges
    /// </summary>
    public List<EventSearchPackage> AvailablePackages { get; set; }
}
