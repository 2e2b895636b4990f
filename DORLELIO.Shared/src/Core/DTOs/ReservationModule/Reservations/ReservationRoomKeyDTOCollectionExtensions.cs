/*
 * Resolves a key card to exactly one reservation room: keys whose time range covers the requested
 * moment are kept, and the result is an error unless exactly one of them matches.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public static class ReservationRoomKeyDTOCollectionExtensions
{
    public static DORLELIOResult<Guid> GetPossibleReservationRoomsForCreateTime(this IEnumerable<ReservationRoomKeyDTO> reservationRoomKeys, DateTime requestedDateTime)
    {
        var filteredReservations = reservationRoomKeys.Where(x => x.IsInTimeRange(requestedDateTime))
            .Select(x => x.ReservationRoomId) ?? Enumerable.Empty<Guid>();

        if (filteredReservations.Count() == 0)
        {
            return ReservationModuleErrors.NoReservationsFoundForKeyCard.ToDORLELIOResult<Guid>();
        }

        //If there are multiple reservations at the requested time
        if (filteredReservations.Count() > 1)
        {
            // For example, two keys whose ranges both cover the requested time make the card
            // ambiguous, so no room is picked.
            return ReservationModuleErrors.ReservationIsNotAssignableToOneReservation.ToDORLELIOResult<Guid>();
        }

        return filteredReservations.First().ToDORLELIOSuccess();
    }
}
