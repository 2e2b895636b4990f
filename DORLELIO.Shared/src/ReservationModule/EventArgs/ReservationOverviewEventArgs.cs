namespace DORLELIO.Shared.ReservationModule.EventArgs
{
    using System;
    using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;

    /// <summary>
    /// Provides data for reservation overview events.
    /// </summary>
    public class ReservationOverviewEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets the reservation overview data.
        /// </summary>
        public ReservationOverviewDTO Data { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReservationOverviewEventArgs"/> class.
        /// </summary>
        /// <param name="data">The reservation overview data.</param>
        public ReservationOverviewEventArgs(ReservationOverviewDTO data)
        {
            // The data is not checked for null. Handlers receive whatever reference the raiser
            // passed in.
            this.Data = data;
        }
    }
}
