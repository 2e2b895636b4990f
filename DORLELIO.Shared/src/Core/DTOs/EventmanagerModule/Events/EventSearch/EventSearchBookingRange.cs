using System;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

/// <summary>
/// One booking time range of an event search, in UTC.
/// </summary>
public class EventSearchBookingRange
{
    public DateTime RequestedBookingRangeStartUTC { get; set; }
    public DateTime RequestedBookingRangeEndUTC { get; set; }
}
