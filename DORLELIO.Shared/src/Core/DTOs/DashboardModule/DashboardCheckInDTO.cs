/*
 * Flat row for dashboard arrivals. It carries IDs, the reservation number as an int, room and
 * category, arrival and departure dates with separate times, guest counts and a registration-form
 * flag. Room status and guest names are plain strings here.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class DashboardCheckInDTO
{
    /// <summary>
    /// Defaults to a new Guid, so rows that are not given an Id still get distinct ones.
    /// </summary>
    public Guid Id { get; set; } = Guid.NewGuid();
    public Guid HotelId { get; set; }
    public Guid ReservationId { get; set; }
    public int ReservationNumber { get; set; }
    public string OrdererName { get; set; }
    public Guid ReservationRoomId { get; set; }
    public DateTime? ReservationDate { get; set; }
    public Guid? RoomId { get; set; }
    public string RoomNumber { get; set; }
    public string RoomStatus { get; set; }
    public string CategoryName { get; set; }
    public DateTime? ArrivalDate { get; set; }
    public TimeSpan? ArrivalTime { get; set; }
    public DateTime? DepartureDate { get; set; }
    public TimeSpan? DepartureTime { get; set; }
    public int Adults { get; set; }
    public int Children { get; set; }
    public bool HasRegistrationForm { get; set; }
    public string GuestNames { get; set; }
}
