/*
 * Represents one departure row on the dashboard, with room, stay dates, balance and whether the
 * invoice was sent. As with the check-in row, equality, hashing and ordering use only Id, which
 * the constructor sets to a new Guid. GetGuestNames turns the contact list into one HTML string.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class CheckOutDTO : EntityDTO, IEquatable<CheckOutDTO>, IComparable<CheckOutDTO>, IId
{
    public Guid ReservationId { get; set; }
    public Guid ReservationRoomId { get; set; }
    public string RoomNumber { get; set; }
    public string ReservationNumber { get; set; }
    public string CategoryName { get; set; }
    public DateTime ArrivalDate { get; set; }
    public DateTime DepartureDate { get; set; }
    public string OrdererName { get; set; }
    public decimal Saldo { get; set; }
    public bool InvoiceSent { get; set; }
    public int Adults { get; set; }
    public int Children { get; set; }

    public List<DashboardWidgetContactDTO> Contacts { get; set; } = new List<DashboardWidgetContactDTO>();

    public CheckOutDTO()
    {
        Id = Guid.NewGuid();
    }

    public bool Equals(CheckOutDTO other)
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
        return Equals(obj as CheckOutDTO);
    }

    public int CompareTo(CheckOutDTO other)
    {
        return Id.CompareTo(other.Id);
    }

    public string GetGuestNames()
    {
        string nameByNewLine = string.Empty;
        if (Contacts != null)
        {
            // Contacts are ordered by ascending Rank and joined with "<br />". An empty list gives
            // an empty string, and a null list returns the initial empty string.
            nameByNewLine = String.Join("<br />", Contacts.OrderBy(x => x.Rank).Select(x => x.DisplayName));
        }
        return nameByNewLine;
    }
}
