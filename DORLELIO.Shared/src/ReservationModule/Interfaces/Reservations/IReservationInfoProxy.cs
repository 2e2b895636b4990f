using System;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations
{
    /// <summary>
    /// Defines the interface a Reservation Info proxy must implement on Server and Blazor. 
    /// </summary>
    public interface IReservationInfoProxy
    {
        /// <summary>
        /// Marks the specified reservation info as done. 
        /// </summary>
        /// <param name="reservationInfoId">Reservation info that is to be marked as done.</param>
        /// <returns>The reservation info marked as done</returns>
        Task<ReservationInfoDTO?> SetReservationInfoAsDoneAsync(Guid reservationInfoId, ReservationInfoDTO reservationInfo);
    }
}
