/*
 * Holds one registration form for a reservation, with its attached files, guest name, creation
 * date and print flag. Equality, hashing and ordering all use Id alone, so two instances with the
 * same Id count as equal even if other fields differ.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

public class RegistrationFormDTO : EntityDTO, IEquatable<RegistrationFormDTO>, IComparable<RegistrationFormDTO>, IId, ICloneable
{
    public List<FileDTO> Files { get; set; } = new List<FileDTO>();
    public Guid ReservationId { get; set; }
    public int? ReservationNumber { get; set; }
    public Guid? ReservationRoomId { get; set; }
    public Guid? RegistrationFormGroupId { get; set; }
    public string GuestName { get; set; }
    public DateOnly Created { get; set; }
    public int? RunningDayNumber { get; set; }
    public bool IsPrinted { get; set; }

    /// <summary>
    /// Shallow copy: the clone shares the same Files list with the original.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// Orders by Id only; other must not be null, since its Id is read directly.
    /// </summary>
    public int CompareTo(RegistrationFormDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(RegistrationFormDTO other)
    {
        if (other == null)
        {
            return false;
        }
        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as RegistrationFormDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
