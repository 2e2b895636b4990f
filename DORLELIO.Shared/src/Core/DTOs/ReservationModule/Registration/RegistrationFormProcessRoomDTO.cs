/*
 * Links a registration form process to one reservation room by id, and both ids are nullable.
 * Equality, hashing and ordering use only Id, so two links with the same Id match whatever rooms
 * they point to.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

public class RegistrationFormProcessRoomDTO : EntityDTO, IEquatable<RegistrationFormProcessRoomDTO>, IComparable<RegistrationFormProcessRoomDTO>, IId, ICloneable
{
    public Guid? RegistrationFormProcessId { get; set; }
    public Guid? ReservationRoomId { get; set; }

    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// Other must not be null, since its Id is read directly.
    /// </summary>
    public int CompareTo(RegistrationFormProcessRoomDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(RegistrationFormProcessRoomDTO other)
    {
        if (other == null)
        {
            return false;
        }
        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as RegistrationFormProcessRoomDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
