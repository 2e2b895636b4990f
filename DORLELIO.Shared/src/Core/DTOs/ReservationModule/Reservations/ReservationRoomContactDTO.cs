/*
 * Links a contact to a reservation room with a rank, optional reservation id, room number and age.
 * Equality and hashing use ReservationRoomId and ContactId together; ordering compares the room id
 * text followed by the contact's ToString result.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationRoomContactDTO : IEquatable<ReservationRoomContactDTO>, IComparable<ReservationRoomContactDTO>, ICloneable {
    public Guid ReservationRoomId { get; set; }

    public Guid ContactId { get; set; }
    public int Rank { get; set; }

    public ContactDTO Contact { get; set; }

    public Guid? ReservationId { get; set; }

    public string RoomNumber { get; set; }
    public int? Age { get; set; }

    public bool Equals(ReservationRoomContactDTO other) {
        if(other == null)
            return false;

        return this.ReservationRoomId == other.ReservationRoomId && this.ContactId == other.ContactId;
    }
    public override bool Equals(object obj) {
        return Equals(obj as ReservationRoomContactDTO);
    }

    public override int GetHashCode() {
        return HashCode.Combine(this.ReservationRoomId, this.ContactId);
    }

    /// <summary>
    /// Needs a non-null other and a non-null Contact on both sides, else it throws
    /// NullReferenceException.
    /// </summary>
    public int CompareTo(ReservationRoomContactDTO other) {
        return (this.ReservationRoomId.ToString() + this.Contact.ToString()).CompareTo(other.ReservationRoomId.ToString() + other.Contact.ToString());
    }

    /// <summary>
    /// Shallow copy, so the clone shares the same Contact object.
    /// </summary>
    public object Clone() {
        return this.MemberwiseClone();
    }
}
