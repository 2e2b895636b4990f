using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using System;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.ModifyReservationRoom
{
    /// <summary>
    /// Request to add one room to the reservation identified by ReservationId. NewReservationRoom
    /// has no default, so it is null unless the sender sets it.
    /// </summary>
    public class AddReservationRoomRequestDTO
    {
        /// <summary>
        /// Id der Reservierung
        /// </summary>
        public Guid ReservationId { get; set; }

        /// <summary>
        /// Neue Reservation Room
        /// </summary>
        public ReservationRoomDTO NewReservationRoom { get; set; }
    }
}
