/*
 * Tracks a registration form process for a reservation on a device. IsNew, Pending and Done are
 * derived from its Status. Members marked AdaptIgnore are skipped by Mapster mappings, so the id
 * lists and derived flags must be filled or read outside those mappings. Equality, hashing and
 * ordering use only Id.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ReservationModule.RegistrationForm;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

public class RegistrationFormProcessDTO : EntityDTO, IEquatable<RegistrationFormProcessDTO>, IComparable<RegistrationFormProcessDTO>, IId, ICloneable
{
    public Guid ReservationId { get; set; }
    public Guid? ReservationRoomId { get; set; }
    public Guid DeviceId { get; set; }
    public bool IsGroupReservation { get; set; }
    public Guid? MainContactId { get; set; }

    /// <summary>
    /// Not mapped by Mapster and starts empty, so callers fill it after mapping.
    /// </summary>
    [AdaptIgnore]
    public List<Guid> ContactNationIds { get; set; } = new List<Guid>();

    [AdaptIgnore]
    public List<Guid> ReservationRoomIds { get; set; } = new List<Guid>();

    public DateTime? Edited { get; set; }
    public RegistrationFormProcessStatus Status { get; set; }

    /// <summary>
    /// At most one of IsNew, Pending and Done is true, since each tests Status for a different
    /// value.
    /// </summary>
    [AdaptIgnore]
    public bool IsNew => Status == RegistrationFormProcessStatus.New;

    [AdaptIgnore]
    public bool Pending => Status == RegistrationFormProcessStatus.Pending;

    [AdaptIgnore]
    public bool Done => Status == RegistrationFormProcessStatus.Done;

    /// <summary>
    /// Shallow copy: both id lists stay shared with the original.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    public int CompareTo(RegistrationFormProcessDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(RegistrationFormProcessDTO other)
    {
        if (other == null)
        {
            return false;
        }
        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as RegistrationFormProcessDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
