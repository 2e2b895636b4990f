/*
 * Links a contact to a reservation room in a hotel, with name, room number and an integer age; the
 * reservation link may be null.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.DashboardModule;

public class DashboardContactDTO
{
    public Guid HotelId { get; set; }
    public Guid ReservationRoomId { get; set; }
    public Guid ContactId { get; set; }
    public Guid? ReservationId { get; set; }
    public string ContactName { get; set; }
    public string RoomNumber { get; set; }
    public int Age { get; set; }
}
