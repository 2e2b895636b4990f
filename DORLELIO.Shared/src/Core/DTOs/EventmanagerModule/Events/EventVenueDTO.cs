using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.Enums.EventmanagerModule;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events
{
    /// <summary>
    /// DTO entity for EventVenue
    /// </summary>
    public class EventVenueDTO : EntityDTO, IEquatable<EventVenueDTO>, ICloneable
    {
        /// <summary>
        /// Event
        /// </summary>
        public Guid EventId { get; set; }

        /// <summary>
        /// Property for Event
        /// </summary>
        public EventDTO Event { get; set; }

        /// <summary>
        /// Venue
        /// </summary>
        public Guid VenueId { get; set; }

        /// <summary>
        /// Venue
        /// </summary>
        [LocalizeChild]
        public VenueDTO Venue { get; set; }

        /// <summary>
        /// Package of an event
        /// </summary>
        public Guid PackageId { get; set; }

        /// <summary>
        /// Package of an event
        /// </summary>
        [LocalizeChild]
        public virtual EventPackageDTO Package { get; set; }

        /// <summary>
        /// Rate of an event
        /// </summary>
        public Guid RateId { get; set; }

        /// <summary>
        /// Rate of an event
        /// </summary>
        [LocalizeChild]
        public RateTemplateDTO Rate { get; set; }

        /// <summary>
        /// Status of an event
        /// </summary>
        public EventVenueStatus EventVenueStatus { get; set; }

        /// <summary>
        /// Adult reservations
        /// </summary>
        public int AdultGuests { get; set; }

        /// <summary>
        /// Child reservations
        /// </summary>
        public int ChildGuests { get; set; }

        /// <summary>
        /// Bookings of a single day of ths event
        /// </summary>
        [LocalizeChild]
        public List<EventVenueBookingDTO> EventVenueBookings { get; set; }

        /// <inheritdoc/>
        public bool Equals(EventVenueDTO other)
        {
            if (other != null)
            {
                // Equal when Id matches. Guest counts, status and the bookings are ignored.
                return other.Id.Equals(Id);
            }

            return false;
        }

        /// <inheritdoc/>
        public object Clone()
        {
            // Event, Venue, Package and Rate stay shared. Each booking is cloned shallowly, so its
            // EventVenue still points to the original venue, not this copy.
            EventVenueDTO newObject = (EventVenueDTO)MemberwiseClone();
            // A null booking list stays null in the copy.
            if (EventVenueBookings != null)
            {
                newObject.EventVenueBookings = EventVenueBookings.Select(x => (EventVenueBookingDTO)x.Clone()).ToList();
            }

            return newObject;
        }
    }
}
