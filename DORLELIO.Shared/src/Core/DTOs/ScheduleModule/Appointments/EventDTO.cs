/*
 * Holds one calendar event: its times, text, Ical.Net attendees and recurrence data. Identity is
 * the Uid, not the inherited Id: equality, the hash code and the sort order all use Uid, so two
 * events with the same Uid count as one in sets and dictionaries.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using Ical.Net.DataTypes;

namespace DORLELIO.Shared.Core.DTOs.ScheduleModule.Appointments;

public class EventDTO : EntityDTO, IEquatable<EventDTO>, IComparable<EventDTO>, IId
{
    public Guid Uid { get; set; }
    public string Uri { get; set; } = "";
    public string Summary { get; set; } = "";
    public string Description { get; set; }
    public string Location { get; set; }
    public DateTime Start { get; set; }
    public DateTime End { get; set; }
    public string Calendar { get; set; } = "";
    public DateTime Created { get; set; }
    public List<string> Comments { get; set; } = new List<string>();
    public DateTime? PreEditStart { get; set; }
    public bool IsAllDay { get; set; }
    public string Color { get; set; }
    public EventRecurrenceType RecurrenceType { get; set; }
    public DateTime? Until { get; set; }
    public List<Attendee> Attendees { get; set; } = new List<Attendee>();
    public string RecurrenceRule { get; set; }
    /// <summary>
    /// RecurrenceExceptions has no initializer and starts null, unlike Comments and Attendees.
    /// </summary>
    public List<DateTime> RecurrenceExceptions { get; set; }
    public Guid RecurrenceId { get; set; }
    public DateTime? OrigRecurrenceId { get; set; }
    public int Sequence { get; set; }
    public bool Equals(EventDTO? other)
    {
        if (other == null) return false;
        return Uid.Equals(other.Uid);
    }
    public override int GetHashCode()
    {
        return Uid.GetHashCode();
    }
    public override bool Equals(object obj)
    {
        return Equals(obj as EventDTO);
    }
    public int CompareTo(EventDTO other)
    {
        // Ordering by Guid gives a stable order that is not chronological; sort by Start when time
        // order is needed.
        return Uid.CompareTo(other.Uid);
    }
}
