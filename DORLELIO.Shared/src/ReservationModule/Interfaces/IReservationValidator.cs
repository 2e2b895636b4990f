using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.ReservationModule.Interfaces
{
    /// <summary>
    /// Defines the interface a reservation validator must implement
    /// </summary>
    public interface IReservationValidator
    {

        /// <summary>
        /// Validates a given reservation for presence of all required data. Returns a DORLELIOResult containing the result to the caller. 
        /// </summary>
        /// <param name="reservation"></param>
        /// <param name="reservationSettings">All reservation settings stored in the database</param>
        /// <returns></returns>
        DORLELIOResult Validate(ReservationDTO reservation, IEnumerable<ReservationSettingsDTO> reservationSettings);
        
        /// <summary>
        /// Validates a given reservation room for presence of all required data. Returns a DORLELIOResult containing the result to the caller. 
        /// </summary>
        /// <param name="reservation"></param>
        /// <param name="reservationRoomId"></param>
        /// <param name="reservationSettings">All reservation settings stored in the database</param>
        /// <returns></returns>
        DORLELIOResult Validate(ReservationDTO reservation, System.Guid reservationRoomId, IEnumerable<ReservationSettingsDTO> reservationSettings);

        /// <summary>
        /// Considers the given reservation and returns a summary of all applicable errors
        /// </summary>
        /// <param name="reservation"></param>
        /// <param name="reservationSettings"></param>
        /// <returns></returns>
        DORLELIOResult ValidationSummary(ReservationDTO reservation, IEnumerable<ReservationSettingsDTO> reservationSettings);
    }
}
