using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class GetReservationsBySearchParametersFromGivenReservationsRequestDTO {
    /// <summary>
    /// Unlike the optional ReservationRoomIds, this list is not nullable, yet it stays null unless
    /// set.
    /// </summary>
    public List<Guid> ReservationIds { get; set; }

    /// <summary>
    /// Set this property only if you want to search for a specific ReservationRoom
    /// </summary>
    public List<Guid>? ReservationRoomIds { get; set; }

    public string[]? SearchParameters { get; set; }

    public List<ReservationSearchField> RelevantFieldsForLookup { get; set; }
}
