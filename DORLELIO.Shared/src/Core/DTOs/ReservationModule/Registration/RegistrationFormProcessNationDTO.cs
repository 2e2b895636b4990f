/*
 * Links a registration form process to one nation by id. Its typed comparison and equality take a
 * RegistrationFormDTO. Equals(object) first matches another nation link by Id, and otherwise
 * compares Id with a registration form.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

public class RegistrationFormProcessNationDTO : EntityDTO, IEquatable<RegistrationFormDTO>, IComparable<RegistrationFormDTO>, IId, ICloneable
{
    public Guid? RegistrationFormProcessId { get; set; }
    public Guid? NationId { get; set; }

    public object Clone()
    {
        return MemberwiseClone();
    }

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

    /// <summary>
    /// Example: a nation link and a RegistrationFormDTO with the same Id compare equal here.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is RegistrationFormProcessNationDTO nation)
        {
            return Id.Equals(nation.Id);
        }
        return Equals(obj as RegistrationFormDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
