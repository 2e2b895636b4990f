/*
 * Request with a reference date, optional search strings and the fields to look up; the field list
 * has no initializer, so it stays null unless set.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public class GetReservationsBySearchParametersForDateTimeRequestDTO {
    public DateTime ReferenceDate { get; set; }

    public string[]? SearchParameters { get; set; }

    public List<ReservationSearchField> RelevantFieldsForLookup { get; set; }
}
