using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class GetReservationsBySearchParametersResponseDTO {
    /// <summary>
    /// Both lists start empty rather than null, so callers can iterate them without null checks.
    /// </summary>
    public List<ReservationSearchField> FoundSearchFields { get; set; } = new();

    public List<ReservationSearchResultDTO> Reservations { get; set; } = new();

    /// <summary>
    /// If there's only one found reservation, return this single reservation directly (instead of wrapping it into a list
    /// of multiple found reservations)
    /// </summary>
    public ReservationDTO? SingleReservation { get; set; }

    public Guid? SingleReservationRoomId { get; set; }
}
