/*
 * Groups one matched reservation with its rooms for search results, each room carrying its own
 * match flag.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
public class ReservationSearchResultDTO
{
    public Guid ReservationId { get; set; }
    public bool HasBeenMatchedBySearch { get; set; }
    /// <summary>
    /// Starts null despite its non-nullable type; whoever creates the DTO must assign it.
    /// </summary>
    public List<ReservationRoomSearchResultDTO> ReservationRooms { get; set; } = null!;

    public int ReservationNumber { get; set; }
    public string? ExternalBookingNumber { get; set; }
    public string? OrdererFirstName { get; set; }
    public string? OrdererLastName { get; set; }
    public string? OrdererCompany { get; set; }
    public string? OrdererEmail { get; set; }
}
