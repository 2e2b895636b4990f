/*
 * Flat row for dashboard departures. It matches the arrival row but adds a balance and has no room
 * status, registration flag or Id.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class DashboardCheckOutDTO
{
    public Guid HotelId { get; set; }
    public Guid ReservationId { get; set; }
    public int ReservationNumber { get; set; }
    public string OrdererName { get; set; }
    public Guid ReservationRoomId { get; set; }
    public DateTime? ReservationDate { get; set; }
    public Guid? RoomId { get; set; }
    public string RoomNumber { get; set; }
    public string CategoryName { get; set; }
    public DateTime? ArrivalDate { get; set; }
    public TimeSpan? ArrivalTime { get; set; }
    public DateTime? DepartureDate { get; set; }
    public TimeSpan? DepartureTime { get; set; }
    public int Adults { get; set; }
    public int Children { get; set; }
    public string GuestNames { get; set; }
    /// <summary>
    /// Non-nullable, so a row built without a balance reads as 0.
    /// </summary>
    public decimal Saldo { get; set; }
}
