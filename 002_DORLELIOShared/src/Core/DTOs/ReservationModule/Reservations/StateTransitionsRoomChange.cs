using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    /// <summary>
    /// Changes allowed from Room_Change_Blocking. It can only go to Room_Change, Cancellation or
    /// Option, and none of these is checked.
    /// </summary>
    public static class StateTransitionsRoomChange
    {
        /// <summary>
        /// The reservation is never used here. It is taken only so the signature matches the other
        /// transition sets.
        /// </summary>
        public static List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>> Transitions(ReservationDTO reservation)
        {
            var transitions = new List<StateTransition<ReservationRoomStatus, ReservationRoomDTO>>();

            // No change back to Room_Change_Blocking and no deletion is listed, so these are not
            // allowed from this status.
            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Room_Change_Blocking, ReservationRoomStatus.Room_Change, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Room_Change_Blocking, ReservationRoomStatus.Cancellation, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.Room_Change_Blocking, ReservationRoomStatus.Option, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            return transitions;
        }
    }
}
