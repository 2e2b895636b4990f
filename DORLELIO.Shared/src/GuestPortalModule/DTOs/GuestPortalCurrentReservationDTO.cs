/*
 * Gathers one reservation as the guest portal shows it: guest counts, price, room guests, room
 * details, files, rooms, orderer and invoices. The reservation proxy returns these in lists.
 * Equality and hashing follow Id only, while sorting follows the arrival date, so the same
 * reservation can be matched and ordered independently.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.GuestPortalModule.DTOs;

public class GuestPortalCurrentReservationDTO : IEquatable<GuestPortalCurrentReservationDTO>, IComparable<GuestPortalCurrentReservationDTO>, IId
{
    #region Public Properties

    public Guid Id { get; set; }
    public int ReservationNumber { get; set; }
    public int Adults { get; set; }
    public int Children { get; set; }
    public Guid? HotelId { get; set; }
    public decimal Price { get; set; }
    public List<GuestPortalContactDTO> RoomGuests { get; set; }
    public List<GuestPortalReservationDetailsDTO> RoomDetails { get; set; }
    public List<GuestPortalFileDTO>? Files { get; set; }
    public List<ReservationRoomDTO>? ReservationRooms { get; set; }
    public List<RoomDTO>? Rooms { get; set; }
    public OrdererProfile OrdererProfile { get; set; }
    public Guid? OrdererId { get; set; }
    public GuestPortalContactDTO Orderer { get; set; }
    /// <summary>
    /// Only Invoices starts as an empty list, so it can be iterated at once. The other lists stay
    /// null until assigned.
    /// </summary>
    public List<GuestPortalInvoiceDTO>? Invoices { get; set; } = new();
    public DateOnly Arrival { get; set; }

    #endregion Public Properties

    #region IEquatable

    /// <summary>
    /// Two reservations with the same Id are equal even if every other field differs. GetHashCode
    /// hashes that same Id.
    /// </summary>
    public bool Equals(GuestPortalCurrentReservationDTO? other)
    {
        if (other == null)
        {
            return false;
        }

        return this.Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return this.Id.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return this.Equals(obj as GuestPortalCurrentReservationDTO);
    }

    /// <summary>
    /// Sorts by Arrival, earliest first: a reservation arriving on the 3rd precedes one arriving on
    /// the 10th of the same month.
    /// </summary>
    public int CompareTo(GuestPortalCurrentReservationDTO? other)
    {
        return this.Arrival.CompareTo(other.Arrival);
    }

    #endregion IEquatable
}
