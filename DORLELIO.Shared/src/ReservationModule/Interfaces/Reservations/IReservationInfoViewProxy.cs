using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations
{
    /// <summary>
    /// Defines the interface a Reservation Info proxy must implement on Server and Blazor. 
    /// </summary>
    public interface IReservationInfoViewProxy
    {
        /// <summary>
        /// Services call from Blazor <-> Server for reading all reservation info that is for the Reservation Management Page
        /// to decide whether a Reservation Info should be considered as an issue through starting to work with a Reservation. 
        /// </summary>
        /// <param name="date">Ignored in this case</param>
        /// <returns>All the reservation info that have not been marked as done</returns>
        Task<List<ReservationInfoViewDTO>> GetReservationInfosFromDateAsync(DateOnly date, string? cultureCode = null);
    }
}
