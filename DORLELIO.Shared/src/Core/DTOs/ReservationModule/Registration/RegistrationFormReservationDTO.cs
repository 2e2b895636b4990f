/*
 * Gathers what a registration form needs about a reservation: orderer, group leader, guest
 * nations, condition fields, rooms and infos. GetReservationRoomForRegistrationFormDocuments picks
 * the one room whose data feeds the form documents. The attached process is skipped by Mapster, so
 * it is set separately. Equality, hashing and ordering use only Id.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;

public class RegistrationFormReservationDTO : EntityDTO, IEquatable<RegistrationFormReservationDTO>, IComparable<RegistrationFormReservationDTO>, IId, ICloneable
{
    public ContactDTO Orderer { get; set; }
    public Guid? GroupLeaderId { get; set; }
    public bool IsGroupReservation { get; set; }
    public List<Guid> GuestNationIds { get; set; } = new List<Guid>();
    public List<ReservationConditionFieldDTO> ReservationConditionFields { get; set; } = new List<ReservationConditionFieldDTO>();
    /// <summary>
    /// Unlike the lists above it, this has no initializer and may be null; the room lookup below
    /// then returns null.
    /// </summary>
    public List<ReservationRoomDTO> ReservationRooms { get; set; }
    public List<ReservationInfoDTO> ReservationInfos { get; set; }
    public int ReservationNumber { get; set; }
    public bool PrintRegistrationForm { get; set; }

    [AdaptIgnore]
    public RegistrationFormProcessDTO RegistrationFormProcess { get; set; }

    /// <summary>
    /// For a group, tries in turn the first room whose contacts include the group leader, then the
    /// first room arriving today by the local clock, then the earliest arrival. A single
    /// reservation takes the earliest arrival directly. Example: with rooms arriving on the 3rd and
    /// 5th, no leader match and neither arriving today, it returns the room for the 3rd. An empty
    /// list gives null.
    /// </summary>
    public ReservationRoomDTO? GetReservationRoomForRegistrationFormDocuments()
    {
        ReservationRoomDTO? result = null;

        if (ReservationRooms != null)
        {
            if (IsGroupReservation)
            {
                result = ReservationRooms
                    .FirstOrDefault(r => r.ReservationRoomContacts != null && r.ReservationRoomContacts.Any(c => c.Id == GroupLeaderId));
                if (result == null)
                {
                    result = ReservationRooms
                    .Where(r => r.ArrivalDate == DateOnly.FromDateTime(DateTime.Now))
                    .FirstOrDefault();
                }
                if (result == null)
                {
                    result = ReservationRooms.OrderBy(r => r.ArrivalDate).FirstOrDefault();
                }
            }
            else
            {
                result = ReservationRooms.OrderBy(r => r.ArrivalDate).FirstOrDefault();
            }

        }

        return result;
    }

    public object Clone()
    {
        return MemberwiseClone();
    }

    public int CompareTo(RegistrationFormReservationDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public bool Equals(RegistrationFormReservationDTO other)
    {
        if (other == null)
        {
            return false;
        }
        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as RegistrationFormReservationDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }
}
