/*
 * Holds a calendar's address, display name, group, colour, type and events. Equality and the hash
 * code use Id alone, while sorting orders calendars by DisplayName, so two calendars can be
 * unequal yet sort as equal.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ScheduleModule.Appointments;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ScheduleModule.Appointments;

public class CalendarDTO : EntityDTO, IEquatable<CalendarDTO>, IComparable<CalendarDTO>, IId
{
    public string Uri { get; set; } = "";
    public string DisplayName { get; set; } = "";
    public string GroupIdentifier { get; set; } = "";
    public string Color { get; set; } = "";
    /// <summary>
    /// Events has no initializer, unlike the string properties, so it starts null.
    /// </summary>
    public List<EventDTO> Events { get; set; }
    public CalendarType Type { get; set; }
    public bool CreateNew { get; set; }

    public bool Equals(CalendarDTO? other)
    {
        if (other == null) return false;
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as CalendarDTO);
    }

    public int CompareTo(CalendarDTO other)
    {
        // The string CompareTo used here is culture-sensitive, so the order depends on the current
        // culture.
        return DisplayName.CompareTo(other.DisplayName);
    }

    /// <summary>
    /// MemberwiseClone copies field values only, so the copy shares the same Events list as the
    /// original.
    /// </summary>
    public object Shallowcopy()
    {
        return MemberwiseClone();
    }
}
