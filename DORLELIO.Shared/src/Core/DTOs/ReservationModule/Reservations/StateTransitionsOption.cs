/*
 * Lists the allowed moves out of the Option status for a reservation room: to Booked, Offer,
 * Waiting_List and Deleted. Every action is empty, and each check passes with an empty message
 * except the one for Deleted.
 */
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    public static class StateTransitionsOption
    {
        /// <summary>
        /// Builds a new list on each call; the Deleted check captures the given reservation and
        /// reads its invoices only when the check is invoked.
        /// </summary>
        public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
        {
            var transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

            // Option to Option is not listed, unlike the offer and waiting-list sets. Keeping an
            // option unchanged is still allowed: the state machine lets any room keep its status.
            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Option, ReservationRoomStatus.Booked, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Option, ReservationRoomStatus.Offer, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Option, ReservationRoomStatus.Waiting_List, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            // A room with billed invoices in this reservation fails this check, which returns
            // false with the description of the billed-services error code.
            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Option, ReservationRoomStatus.Deleted, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id), ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())));

            return transitions;
        }
    }
}
