/*
 * Describes an issued room key, its validity window and its reservation room. Equality, hashing
 * and ordering use only the inherited Id. IsInTimeRange matches a key by CreatedAtUTC, not by
 * ValidFrom or ValidUntil.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationRoomKeyDTO : EntityDTO, IEquatable<ReservationRoomKeyDTO>, IComparable<ReservationRoomKeyDTO>, IId, ICloneable
{
    public DateTime CreatedAtUTC { get; set; }
    public string? Identification { get; set; }
    public DateTime ValidFrom { get; set; }
    public DateTime ValidUntil { get; set; }
    public Guid ReservationRoomId { get; set; }
    /// <summary>
    /// With until given, CreatedAtUTC must fall in [from, until], ends included. Without it,
    /// CreatedAtUTC must be within two minutes of from on either side: with from at 10:00, 10:01:30
    /// matches but 9:57 does not.
    /// </summary>
    public bool IsInTimeRange(DateTime from,DateTime? until=null)
    {
        if (until.HasValue)
        {
            return (CreatedAtUTC>= from) && (CreatedAtUTC<= until.Value);
        }
        else
        {
            return Math.Abs((CreatedAtUTC - from).TotalMinutes)<=2;
        }
    }

    public bool Equals(ReservationRoomKeyDTO? other)
    {
        if (other == null) { return false; }
        return this.Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ReservationRoomKeyDTO);
    }

    public int CompareTo(ReservationRoomKeyDTO? other)
    {
        return Id.CompareTo(other!.Id);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
