/*
 * Represents one arrival row on the dashboard: reservation, room assignment, guest counts, balance
 * and registration-form state. Status works out the check-in state only from whether RoomNumber is
 * filled and whether the registration form is complete. Equality, hashing and ordering all use Id
 * alone. The constructor gives Id a new Guid, so two separately built instances with the same data
 * are unequal unless Id is overwritten.
 */
using DORLELIO.Shared.Core.Enums.DashboardModule;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Registration;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class CheckInDTO : EntityDTO, IEquatable<CheckInDTO>, IComparable<CheckInDTO>, IId
{
    public Guid ReservationId { get; set; }
    public ReservationDTO Reservation { get; set; }

    public Guid? ReservationRoomId { get; set; }

    public ReservationRoomDTO ReservationRoom { get; set; }

    /// <summary>
    /// Read through ReservationRoom rather than stored, so it is null whenever no reservation room
    /// is attached.
    /// </summary>
    public Guid? RoomId => ReservationRoom?.RoomId;

    public string RoomNumber { get; set; }
    public RoomStatusDTO RoomStatus { get; set; }
    public string CategoryName { get; set; }
    public string OrdererName { get; set; }
    public string ReservationNumber { get; set; }

    public DateTime? ArrivalDate { get; set; }
    public DateTime? DepartureDate { get; set; }
    public bool RegistrationFormIsCompleted { get; set; }
    public string CheckInOption { get; set; }
    public string RegistrationFormFileUrl { get; set; }
    public int Adults { get; set; }
    public int Children { get; set; }
    public DateTime? ReservationDate { get; set; }
    public string SourceCode { get; set; }
    public Guid? SourceCodeId { get; set; }
    public string RateTemplateName { get; set; }
    public string CancellationPolicies { get; set; }
    public string ExternalBookingNumber { get; set; }
    public decimal? Saldo { get; set; }
    public bool IsGroupReservation { get; set; }
    public string RegistrationFormProcessTabletName { get; set; }

    public List<DashboardWidgetContactDTO> Contacts { get; set; } = new List<DashboardWidgetContactDTO>();

    public RegistrationFormProcessDTO RunningRegistrationFormProcess { get; set; }

    public CheckInDTO()
    {
        Id = Guid.NewGuid();
    }

    public CheckInStatus Status
    {
        get
        {
            // A null or empty room number counts as missing. For example, RoomNumber "" with a
            // completed form gives RoomMissing, and "101" with a completed form gives Complete.
            if (string.IsNullOrEmpty(RoomNumber) && !RegistrationFormIsCompleted)
            {
                return CheckInStatus.RoomAndRegistrationMissing;
            }
            else if (string.IsNullOrEmpty(RoomNumber) && RegistrationFormIsCompleted)
            {
                return CheckInStatus.RoomMissing;
            }
            else if (!string.IsNullOrEmpty(RoomNumber) && !RegistrationFormIsCompleted)
            {
                return CheckInStatus.RegistrationFormMissing;
            }
            else if (!string.IsNullOrEmpty(RoomNumber) && RegistrationFormIsCompleted)
            {
                return CheckInStatus.Complete;
            }
            else
            {
                // The four branches above cover every combination of the two checks, so this
                // branch is not reached.
                return CheckInStatus.Unknown;
            }
        }
    }

    public bool Equals(CheckInDTO other)
    {
        if (other == null) return false;
        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as CheckInDTO);
    }

    public int CompareTo(CheckInDTO other)
    {
        // Orders by the Guid comparison of Id, so sorted lists follow Id and not arrival date or
        // room.
        return Id.CompareTo(other.Id);
    }

    public string GetGuestNames()
    {
        string nameByNewLine = String.Empty;
        if (Contacts != null)
        {
            // Names are sorted by ascending Rank and joined with an HTML line break. For example,
            // Rank 2 "B" and Rank 1 "A" give "A<br />B". A null or empty list returns an empty
            // string.
            nameByNewLine += String.Join("<br />", Contacts.OrderBy(x => x.Rank).Select(x => x.DisplayName));
        }
        return nameByNewLine;
    }
}
