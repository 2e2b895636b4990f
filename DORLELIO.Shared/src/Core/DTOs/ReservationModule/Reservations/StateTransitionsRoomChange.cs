using DORLELIO.Shared.Core.ErrorCodes.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Enums.ReservationModule;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations
{
    /// <summary>
    /// Changes allowed from RoomChange. It can only stay, or go to Cancelled or Option, and none of
    /// these is checked.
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

            // No deletion is listed, so it is not allowed from this status.
            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.RoomChange, ReservationRoomStatus.RoomChange, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.RoomChange, ReservationRoomStatus.Cancelled, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            transitions.Add(new StateTransition<ReservationRoomStatus, ReservationRoomDTO>(ReservationRoomStatus.RoomChange, ReservationRoomStatus.Option, reservationRoom =>
            {
                // Do Nothing
            }, reservationRoom => (true, "")));

            return transitions;
        }
    }
}
