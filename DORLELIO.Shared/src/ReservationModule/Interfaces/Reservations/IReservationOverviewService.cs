using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

namespace DORLELIO.Shared.ReservationModule.Interfaces.Reservations
{
    /// <summary>
    /// Keeps a detailed reservation overview per tile and notifies listeners through HasChanged
    /// when the overview model changes. Reload only refreshes when needed unless force is true, so
    /// callers wanting fresh data for an unchanged tileIdentifier must pass force. The date
    /// argument matters only in Blazor MGA and is ignored elsewhere.
    /// </summary>
    public interface IReservationOverviewService
    {
        /// <summary>
        /// Requests that the detailed reservation overview for the given tile is refreshed, if necessary.  
        /// <exception cref="ArgumentNullException">if tileIdentifier is <c>null</c> or empty.</exception>
        /// </summary>
        /// <param name="tileIdentifier"></param>
        /// <param name="force">Indicates, whether the data displayed should be reloaded even if the identifier hasn't changed</param>
        /// <param name="date">Ignored everywhere - except for Blazor MGA. </param>
        Task<List<ReservationDTO>> ReloadDetailedReservationOverviewAsync(string tileIdentifier, bool force = false, DateOnly? date = null);
        
        /// <summary>
        /// Occurs whenever the underlying ReservationOverview model of the service has changed
        /// </summary>
        event EventHandler<List<ReservationDTO>> HasChanged;

        /// <summary>
        /// Gets the tablet devices. 
        /// </summary>
        /// <returns>Tablets as a List</returns>
        Task<List<DeviceDTO>> GetTablets();
    }
}
