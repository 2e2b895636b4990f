/*
 * Records one stay of a contact, meaning arrival, departure, room, price, rate and package texts,
 * and the reservation it came from. Equality, hashing and ordering use ContactId and Arrival, not
 * ReservationId.
 */
using Mapster;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;

public class ContactHistoryDTO : IEquatable<ContactHistoryDTO>, IComparable<ContactHistoryDTO>, ICloneable
{
    public Guid ContactId { get; set; }

    /// <summary>
    /// AdaptIgnore keeps Mapster from mapping this back-reference to the owning contact. Clone
    /// copies the reference, so the clone points at the same ContactDTO.
    /// </summary>
    [AdaptIgnore]
    public virtual ContactDTO? Contact { get; set; }
    public DateOnly Arrival { get; set; }
    public DateOnly Departure { get; set; }

    /// <summary>
    /// Each of these four texts is limited to 255 characters by data-annotation validation.
    /// </summary>
    [MaxLength(255)]
    public string? RoomNumberAndCategory { get; set; }

    [MaxLength(255)]
    public string? PricePerNight { get; set; }

    [MaxLength(255)]
    public string? RateTemplateName { get; set; }

    [MaxLength(255)]
    public string? PackageName { get; set; }

    public Guid ReservationId { get; set; }

    public ReservationRoomStatus? ReservationRoomStatus { get; set; }

    public ContactHistoryInfo? ContactHistoryInfo { get; set; }

    public bool Equals(ContactHistoryDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        // Two entries of the same contact with the same arrival date count as equal even when
        // their ReservationId or room differs.
        return ContactId == other.ContactId && Arrival == other.Arrival;
    }

    public override int GetHashCode()
    {
        // Builds the hash from the concatenated ContactId and Arrival strings, which matches the
        // two fields Equals compares.
        return (ContactId.ToString() + Arrival.ToString()).GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as ContactHistoryDTO);
    }

    public int CompareTo(ContactHistoryDTO? other)
    {
        // Orders by ContactId text and then by Arrival date. other must not be null.
        int result = this.ContactId.ToString().CompareTo(other.ContactId.ToString());
        return result != 0 ? result : this.Arrival.CompareTo(other.Arrival);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
