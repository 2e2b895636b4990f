using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.SeatingArrangements;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events
{
    /// <summary>
    /// DTO entity for EventVenueBooking
    /// </summary>
    public class EventVenueBookingDTO : EntityDTO, IEquatable<EventVenueBookingDTO>, ICloneable
    {
        /// <summary>
        /// Venue of the event
        /// </summary>
        public Guid EventVenueId { get; set; }

        /// <summary>
        /// Venue of the event
        /// </summary>
        public EventVenueDTO EventVenue { get; set; }

        /// <summary>
        /// SeatingArrangement
        /// </summary>
        public Guid SeatingArrangmetId { get; set; }

        /// <summary>
        /// SeatingArrangment property
        /// </summary>
        [LocalizeChild]
        public SeatingArrangementDTO SeatingArrangement { get; set; }

        /// <summary>
        /// Start date time for venue booking
        /// </summary>
        public DateTime BookingStartDate { get; set; }

        /// <summary>
        /// End date time for venue booking
        /// </summary>
        public DateTime BookingEndDate { get; set; }

        /// <inheritdoc/>
        public bool Equals(EventVenueBookingDTO other)
        {
            if (other != null)
            {
                // Equal when Id matches. Dates and the seating arrangement are ignored.
                return other.Id.Equals(Id);
            }

            return false;
        }

        /// <inheritdoc/>
        public object Clone()
        {
            // Shallow copy, so EventVenue and SeatingArrangement are shared. The booking dates are
            // value types and are copied.
            return MemberwiseClone();
        }
    }
}
