/*
 * Carries a flattened reservation summary for display, deriving full names by joining the stored
 * first and last names and date-only forms from the stored arrival and departure timestamps.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationInfoViewDTO : EntityDTO, IId
{
    public Guid ReservationId { get; set; }
    public int ReservationNumber { get; set; }
    public string RoomNumber { get; set; }
    public DateTime CreatedAt { get; set; }
    public string Assignment { get; set; }
    public string Information { get; set; }
    public string OrdererFirstName { get; set; }
    public string OrdererLastName { get; set; }
    /// <summary>
    /// Recomputed on each read, with one space between the names, so "Ana" and "Lee" give "Ana
    /// Lee".
    /// </summary>
    public string OrdererFullName => OrdererFirstName + " " + OrdererLastName;
    public string MainGuestFirstName { get; set; }
    public string MainGuestLastName { get; set; }
    public string MainGuestFullName => MainGuestFirstName + " " + MainGuestLastName;
    public DateTime ArrivalDate { get; set; }
    /// <summary>
    /// Recomputed from ArrivalDate on every read, so it changes whenever ArrivalDate changes.
    /// </summary>
    public DateOnly ArrivalDate2 => ArrivalDate.ToDateOnly();
    public DateTime DepartureDate { get; set; }
    public DateOnly DepartureDate2 => DepartureDate.ToDateOnly();
    public bool Done { get; set; }
}
