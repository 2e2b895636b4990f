/*
 * Request carrying optional search strings and the ReservationSearchField values chosen for the
 * lookup; the list starts null.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class GetCheckedInReservationsBySearchParametersRequestDTO {
    public string[]? SearchParameters { get; set; }

    public List<ReservationSearchField> RelevantFieldsForLookup { get; set; }
}
