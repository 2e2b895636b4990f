/*
 * Builds the moves a reservation room may make out of Booked. Each StateTransition holds the
 * source and target status, an action that updates the room, and checks that return whether the
 * move is allowed, paired with the error text for when it is not. The billed-invoice checks
 * capture the reservation argument, so they read its invoices when they run, not when the list is
 * built. Every call returns a new list.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public static class StateTransitionsBooked
{
    public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
    {
        List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

        // Cancelling from Booked has no conditions and leaves the room unchanged.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Booked, ReservationRoomStatus.Cancelled,
            senderRoom =>
            {
            },
            reservationRoom => (true, String.Empty)
            ));

        // Check-in needs a room assignment, a room status with CanCheckin set (a null Room or
        // RoomStatus counts as not ready), and an arrival on or before today. With arrival
        // tomorrow the date check fails; with arrival today it passes.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Booked, ReservationRoomStatus.Checked_In,
            senderRoom =>
            {
                // Records the local time of check-in. The Checked_In rules compare its date with
                // today.
                senderRoom.ActualCheckin = DateTime.Now;
            },
            reservationRoom => (reservationRoom.RoomId != null, ReservationModuleErrors.MissingRoomAssignmentBeforeCheckIn.GetDescription()),
            reservationRoom => (reservationRoom.RoomId.HasValue ? reservationRoom.Room?.RoomStatus?.CanCheckin ?? false : false, ReservationModuleErrors.RoomNotReadyForCheckIn.GetDescription()),
            reservationRoom => (reservationRoom.PlannedArrivalDate <= DateTimeHelper.ToDateOnly(DateTime.Now), ReservationModuleErrors.CheckInOnlyOnArrivalDatePossible.GetDescription())
            ));

        // Going back to Waiting_List is refused once this room has billed invoices on the
        // reservation. Option and Offer below use the same check.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Booked, ReservationRoomStatus.Waiting_List,
            senderRoom =>
            {
            },
            reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id),
                ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())
            )); 

        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Booked, ReservationRoomStatus.Option,
            senderRoom =>
            {
            },
            reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id),
                ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())
            ));

        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Booked, ReservationRoomStatus.Offer,
            senderRoom =>
            {
            },
            reservationRoom => (!reservation.ReservationRoomHasBilledInvoices(reservationRoom.Id),
                ReservationModuleErrors.StatusMigrationNotPossibleBecauseOfBilledServices.GetDescription())
            ));

        // The arrival date must be strictly before today, so a room due today cannot be marked
        // no-show yet.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Booked, ReservationRoomStatus.NoShow,
            senderRoom =>
            {
            },
            reservationRoom => (reservationRoom.PlannedArrivalDate < DateTimeHelper.ToDateOnly(DateTime.Now), ReservationModuleErrors.NoShowOnlyInPastPossibly.GetDescription())
            ));

        // Moving on to BookedComplete has no conditions.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Booked, ReservationRoomStatus.BookedComplete,
            senderRoom =>
            {
            },
            reservationRoom => (true, String.Empty)
            ));

        return transitions;
    }
}
