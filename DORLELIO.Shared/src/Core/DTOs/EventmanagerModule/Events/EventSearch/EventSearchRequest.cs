using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

/// <summary>
/// Represents search criteria for event booking availability.
/// </summary>
public class EventSearchRequest
{
    /// <summary>
    /// Number of rooms required for the event.
    /// </summary>
    public int NumberOfRequestedRoom { get; set; }

    /// <summary>
    /// Number of adult guests expected.
    /// </summary>
    public int NumberOfRequestedAdultGuest { get; set; }

    /// <summary>
    /// Number of child guests expected.
    /// </summary>
    public int NumberOfRequestedChildGuest { get; set; }

    /// <summary>
    /// Whether continuous (non-stop, continues throu boeking timesranged, without break) reservations are required (e.g., for multi-day events).
    /// </summary>
    public bool IsContinuousReservationRequested { get; set; }

    /// <summary>
    /// List of booking time ranges to check for availability (for search = start and end time to search - for set reservation = set dates/times to reserve).
    /// </summary>
    public List<EventSearchBookingRange> SearchBookingRanges { get; set; } = new();
}
