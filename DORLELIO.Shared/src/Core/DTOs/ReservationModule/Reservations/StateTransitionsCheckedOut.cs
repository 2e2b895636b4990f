using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Services;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

/// <summary>
/// A checked-out room can only return to Checked_In, which has no checks and leaves the
/// ActualCheckout set earlier unchanged.
/// </summary>
public static class StateTransitionsCheckedOut
{
    public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
    {
        List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

        transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Checked_Out, ReservationRoomStatus.Checked_In,
            senderRoom =>
            {
            },
            reservationRoom => (true, String.Empty)
            ));

        return transitions;
    }
}
