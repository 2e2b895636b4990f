/*
 * Carries one reservation room in a search result: its id, whether the search matched it, the main
 * guest's contact details and the reservation's booking numbers.
 */
namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class ReservationRoomSearchResultDTO
{
    public Guid ReservationRoomId { get; set; }
    public bool HasBeenMatchedBySearch { get; set; }
    public bool HasNoMainGuestYet { get; set; }
    public string? MainGuestFirstName { get; set; }
    public string? MainGuestLastName { get; set; }
    public string? MainGuestCompany { get; set; }
    public string? MainGuestEmail { get; set; }

    public int ReservationNumber { get; set; }
    public string? ExternalBookingNumber { get; set; }
}
