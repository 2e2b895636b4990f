using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.Registration
{
    /// <summary>
    /// Guest's changes from the registration form. UpdatedReservationRooms starts empty, so an
    /// update without rooms arrives as an empty list rather than null. Orderer has no default and
    /// may be null.
    /// </summary>
    public class RegistrationFormReservationUpdateDTO
    {
        /// <summary>
        /// Id der Reservierung
        /// </summary>
        public Guid ReservationId { get; set; }

        /// <summary>
        /// Es werden nur die RegistrationFormReservationRooms übertragen. Sonstige könnten man man nicht bearbeiten.
        /// </summary>
        public List<ReservationRoomDTO> UpdatedReservationRooms { get; set; } = new List<ReservationRoomDTO>();

        /// <summary>
        /// Die aktualisierte Adresse des Orderers
        /// </summary>
        public ContactDTO Orderer { get; set; }
    }
}
