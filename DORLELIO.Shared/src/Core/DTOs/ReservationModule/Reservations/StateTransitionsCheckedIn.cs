/*
 * Lists the moves allowed from Checked_In, comparing check-in and departure dates with today.
 * Undoing a check-in is allowed only on the same day, and checking out is allowed only from the
 * planned departure date. Each call builds a new list. The reservation argument is not read here.
 */
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

public static class StateTransitionsCheckedIn
{
    public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
    {
        List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

        // The self-transition has no checks and no action.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Checked_In, ReservationRoomStatus.Checked_In,
            senderRoom =>
            {
            },
            reservationRoom => (true, String.Empty)
            ));

        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Checked_In, ReservationRoomStatus.Cancelled,
            senderRoom =>
            {
            },
            reservationRoom => (true, String.Empty)
            ));

        // The check-in date must not be before today. A room checked in yesterday is refused; one
        // checked in today may be reverted. ActualCheckin keeps its value.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Checked_In, ReservationRoomStatus.Booked,
            senderRoom =>
            {
            },
            reservationRoom => (DateTimeHelper.ToDateOnly(reservationRoom.ActualCheckin) >= DateTimeHelper.ToDateOnly(DateTime.Today), ReservationModuleErrors.StatusChangeNotPossibleBecausCheckinIsInPast.GetDescription())
            ));

        // Same same-day rule as the move back to Booked.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Checked_In, ReservationRoomStatus.BookedComplete,
            senderRoom =>
            {
            },
            reservationRoom => (DateTimeHelper.ToDateOnly(reservationRoom.ActualCheckin) >= DateTimeHelper.ToDateOnly(DateTime.Today), ReservationModuleErrors.StatusChangeNotPossibleBecausCheckinIsInPast.GetDescription())
            ));

        // Check-out requires the planned departure date to be today or earlier. With departure
        // tomorrow it is refused.
        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Checked_In, ReservationRoomStatus.Checked_Out,
            senderRoom =>
            {
                // Records local time as the actual check-out.
                senderRoom.ActualCheckout = DateTime.Now;
            },
            reservationRoom => (reservationRoom.PlannedDepartureDate <= DateTimeHelper.ToDateOnly(DateTime.Now), ReservationModuleErrors.CheckOutNotBeforeDepartureDatePossible.GetDescription())
            ));

        return transitions;
    }
}
