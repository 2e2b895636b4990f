using System;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

/// <summary>
/// One time range of an event search (for search = start and end time to search, for a
/// reservation = the dates/times to reserve), in UTC.
/// </summary>
public class EventSearchBookingRange
{
    public DateTime RequestedBookingRangeStartUTC { get; set; }
    public DateTime RequestedBookingRangeEndUTC { get; set; }
}
