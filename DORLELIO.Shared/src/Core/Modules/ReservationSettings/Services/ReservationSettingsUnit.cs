/*
 * Checks a reservation request against reservation settings and returns German error messages.
 * Validate resets the error list and stores the settings in instance fields before running the
 * check helpers. Those helpers read the fields, so concurrent calls on one instance share that
 * state.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Modules.ReservationSettings.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.Modules.ReservationSettings.Services
{
    public class ReservationSettingsUnit : IReservationSettingsUnit
    {
        List<string> errors = new();
        List<ReservationSettingsDTO> reservationSettings = new();

        public ReservationSettingsUnit()
        {

        }

        public List<string> Validate(ReservationDTO reservationRequest, List<ReservationSettingsDTO> reservationSettings)
        {
            // A fresh list per call keeps messages from earlier calls out of this result.
            errors = new List<string>();

            this.reservationSettings = reservationSettings;

            ValidateReservationSettingAllowWithoutRoom(reservationRequest.ReservationRooms);

            return errors;
        }


        /// <summary>
        /// Rooms may be left out only if some setting in category "ReservationWithoutRoom" has
        /// BoolValue true. Without such a setting, any room line lacking a RoomId adds the error.
        /// An empty room list never adds it.
        /// </summary>
        private void ValidateReservationSettingAllowWithoutRoom(List<ReservationRoomDTO> roomDetails)
        {
            bool allowReservationWithoutRoom = reservationSettings
                .Where(x => x.Category == "ReservationWithoutRoom")
                .Any(x => x.BoolValue);

            bool hasRoomDetailsWithoutRoomId = roomDetails.Any(x => !x.RoomId.HasValue);

            if (!allowReservationWithoutRoom && hasRoomDetailsWithoutRoomId)
            {
                errors.Add("Es dürfen keine Reservierungen ohne Zimmer angelegt werden.");
            }
        }
    }
}
