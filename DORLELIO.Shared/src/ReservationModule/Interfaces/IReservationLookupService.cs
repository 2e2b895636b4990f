using System;
using System.Collections.Generic;
using System.Linq;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.ReservationModule.Interfaces
{
    /// <summary>
    /// Defines the methods a reservation lookup service must implement
    /// </summary>
    public interface IReservationLookupService
    {
        /// <summary>
        /// Given a reservation and either a room number, an email or a room type will return the reservation search fields, that match the parameter. 
        /// </summary>
        /// <param name="reservation">Reservation to extract possible reservation search fields from</param>
        /// <param name="parameter">Property contains room number, email or room type</param>
        /// <param name="relevantFieldsForLookup">Reservation search field to restrict output to</param>
        /// <returns>List of reservation search fields, that possibly point to a reservation room for a given reservation</returns>
        List<ReservationSearchField> GetReservationSearchFieldsForSearchParameter(ReservationDTO reservation, string parameter, List<ReservationSearchField> relevantFieldsForLookup);
        
        /// <summary>
        /// Given a reservation room and either a room number, an email or a room type will return the reservation search fields, that match the parameter. 
        /// </summary>
        /// <param name="reservationRoom">Reservation Room to extract possible reservation search fields from</param>
        /// <param name="parameter">Property contains room number, email or room type</param>
        /// <param name="relevantFieldsForLookup">Reservation search field to restrict output to</param>
        /// <returns>List of reservation search fields, that possibly point to a reservation room for a given reservation</returns>
        List<ReservationSearchField> GetReservationRoomSearchFieldsForSearchParameter(ReservationRoomDTO reservationRoom, string parameter, List<ReservationSearchField> relevantFieldsForLookup);

        /// <summary>
        /// Builds a search result from a reservation after lookup has run.
        /// matchedReservationRoomIds lists the rooms whose search fields matched, and
        /// reservationWasMatched tells whether the reservation itself matched, so a result can
        /// point to specific rooms, the reservation as a whole, or both. Both inputs are expected
        /// to come from GetReservationSearchFieldsForSearchParameter and
        /// GetReservationRoomSearchFieldsForSearchParameter, so the room ids should belong to the
        /// given reservation. Unlike the other members, this call is synchronous and does no server
        /// round trip.
        /// </summary>
        ReservationSearchResultDTO ConvertReservationToReservationSearchResult(ReservationDTO reservation, List<Guid> matchedReservationRoomIds, bool reservationWasMatched);
    }
}
