/*
 * Describes a recurring trace with a name, timing, a day count and the department ids it covers.
 * Equality and the hash code use Id, and sorting uses Name.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ScheduleModule.Appointments;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ScheduleModule.Traces;

public class TraceDTO : EntityDTO, IEquatable<TraceDTO>, IComparable<TraceDTO>, IId
{
    public string Name { get; set; } = "";
    public TraceTime TraceTime { get; set; } = TraceTime.Daily;

    public int Days { get; set; } = 1;

    public string Description { get; set; } = "";
    public List<Guid> HotelDepartments { get; set; }
    public DateTime? TimeStamp { get; set; }
    public bool Delete { get; set; }

    public bool Equals(TraceDTO? other)
    {
        if (other == null) return false;
        // A trace with an empty Id matches only another empty-Id trace with the same Delete flag;
        // for example, two new traces with Delete false are equal, but one with Delete true is
        // not.
        if (Id == Guid.Empty) return other.Id == Guid.Empty && Delete.Equals(other.Delete);
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as TraceDTO);
    }

    public int CompareTo(TraceDTO other)
    {
        return Name.CompareTo(other.Name);
    }
}
