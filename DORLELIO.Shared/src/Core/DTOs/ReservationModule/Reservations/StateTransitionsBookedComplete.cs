/*
 * Lists the moves allowed from BookedComplete. They mirror the Booked rules, except that the last
 * entry returns to Booked instead of moving to BookedComplete. Each transition pairs an action on
 * the room with checks that yield a pass flag and an error description. The reservation argument
 * is captured by closures, and its invoices are consulted whenever the Waiting_List, Option or
 * Offer check runs. A new list is built on each call.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public static class StateTransitionsBookedComplete
{
    public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
    {
        List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

        // Cancellation is accepted without any check.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.BookedComplete, ReservationRoomStatus.Cancelled,
            senderRoom =>
            {
            },
            reservationRoom => (true, String.Empty)
            ));

        // All three check-in checks must hold: a room is assigned, the room's status permits
        // check-in, and the planned arrival is no later than today. A booking arriving in two days
        // fails the last check until that day.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.BookedComplete, ReservationRoomStatus.Checked_In,
            senderRoom =>
            {
                // Stamps the current local time as the actual check-in.
                senderRoom.ActualCheckin = DateTime.Now;
            },
            reservationRoom => (reservationRoom.RoomId != null, ReservationModuleErrors.MissingRoomAssignmentBeforeCheckIn.GetDescription()),
            reservationRoom => (reservationRoom.RoomId.HasValue ? reservationRoom.Room?.RoomStatus?.CanCheckin ?? false : false, ReservationModuleErrors.RoomNotReadyForCheckIn.GetDescription()),
            reservationRoom => (reservationRoom.PlannedArrivalDate <= DateTimeHelper.ToDateOnly(DateTime.Now), ReservationModuleErrors.CheckInOnlyOnArrivalDatePossible.GetDescription())
            ));

        // Billed services on this room block the return to Waiting_List, Option or Offer.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.BookedComplete, ReservationRoomStatus.Waiting_List,
            senderRoom =>
            {
            },
            reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id),
                ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())
            ));

        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.BookedComplete, ReservationRoomStatus.Option,
            senderRoom =>
            {
            },
            reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id),
                ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())
            ));

        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.BookedComplete, ReservationRoomStatus.Offer,
            senderRoom =>
            {
            },
            reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id),
                ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())
            ));

        // A no-show needs an arrival date strictly in the past. An arrival of yesterday passes;
        // one of today fails.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.BookedComplete, ReservationRoomStatus.NoShow,
            senderRoom =>
            {
            },
            reservationRoom => (reservationRoom.PlannedArrivalDate < DateTimeHelper.ToDateOnly(DateTime.Now), ReservationModuleErrors.NoShowOnlyInPastPossibly.GetDescription())
            ));

        // Dropping back to Booked is always allowed.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.BookedComplete, ReservationRoomStatus.Booked,
            senderRoom =>
            {
            },
            reservationRoom => (true, String.Empty)
            ));

        return transitions;
    }
}
