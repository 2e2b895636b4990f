/*
 * Lists the allowed moves out of the Offer status for a reservation room, each pairing a target
 * status with an empty action and a check that yields a pass flag and an error message. Only the
 * move to Deleted has a real check; the others pass with an empty message.
 */
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    public static class StateTransitionsOffer
    {
        /// <summary>
        /// Builds a new list on each call; the Deleted check closes over this reservation, so its
        /// invoices are read when the check runs, not when the list is built.
        /// </summary>
        public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
        {
            var transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Offer, ReservationRoomStatus.Booked, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Offer, ReservationRoomStatus.Offer, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Offer, ReservationRoomStatus.Waiting_List, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Offer, ReservationRoomStatus.Option, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            // Blocks deletion once the room is billed: if the reservation has billed invoices for
            // this room's Id, the check returns false with the billed-services error description.
            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Offer, ReservationRoomStatus.Deleted, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id), ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())));

            return transitions;
        }
    }
}
