/*
 * Lists the allowed moves out of the Waiting_List status for a reservation room: to Booked, Offer,
 * Option, Deleted and back to Waiting_List itself. All actions are empty and only deletion is
 * checked; the other checks pass with an empty message.
 */
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    public static class StateTransitionsWaitingList
    {
        /// <summary>
        /// Returns a fresh list on each call, tied to the given reservation through the Deleted
        /// check's closure.
        /// </summary>
        public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
        {
            var transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Waiting_List, ReservationRoomStatus.Booked, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Waiting_List, ReservationRoomStatus.Offer, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Waiting_List, ReservationRoomStatus.Option, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            // Listing Waiting_List to itself gives a room that keeps this status a matching entry
            // in this table.
            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Waiting_List, ReservationRoomStatus.Waiting_List, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            // Deletion fails once the room has billed invoices, returning false and the
            // billed-services error description instead of an empty message.
            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Waiting_List, ReservationRoomStatus.Deleted, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id), ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())));

            return transitions;
        }
    }
}
