/*
 * Holds one event with its type, optional market code, source code and orderer, and its venues.
 * Equals compares only the inherited Id. Clone gives the event its own copies of its venues.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventTypes;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.MarketCodes;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.SourceCodes;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events
{
    /// <summary>
    /// Dto entity for Event
    /// </summary>
    public class EventDTO : EntityDTO, IEquatable<EventDTO>, ICloneable
    {
        /// <summary>
        /// Name of the event
        /// </summary>
        [LocalizeAttribute("NameId")]
        public string Name { get; set; }

        /// <summary>
        /// EventType of the event
        /// </summary>
        public Guid EventTypId { get; set; }

        /// <summary>
        /// EventType of the event
        /// </summary>
        public EventTypDTO EventTyp { get; set; }

        /// <summary>
        /// Nullable, unlike EventTypId, so an event may have no market code; the same holds for
        /// SourceCodeId and OrdererId below.
        /// </summary>
        public Guid? MarketCodeId { get; set; }

        [LocalizeChild]
        public MarketCodeDTO MarketCode { get; set; }

        public Guid? SourceCodeId { get; set; }

        public SourceCodeDTO SourceCode { get; set; }

        public Guid? OrdererId { get; set; }

        public ContactDTO Orderer { get; set; }

        /// <summary>
        /// Venues of an event
        /// </summary>
        [LocalizeChild]
        public virtual ICollection<EventVenueDTO> EventVenues { get; set; }

        /// <inheritdoc/>
        public bool Equals(EventDTO other)
        {
            // A null argument is never equal; otherwise only Id counts, so two instances with
            // different Names but the same Id are equal.
            if (other != null)
            {
                return other.Id.Equals(Id);
            }

            return false;
        }

        /// <inheritdoc/>
        public object Clone()
        {
            // MemberwiseClone copies every field shallowly, so EventTyp, MarketCode, SourceCode
            // and Orderer stay shared with the original.
            EventDTO newObject = (EventDTO)MemberwiseClone();
            if (EventVenues != null)
            {
                // Each venue is cloned through EventVenueDTO.Clone, which also copies its
                // bookings. Each cloned venue's Event still refers to the original event, not to
                // newObject. A null EventVenues stays null in the copy.
                newObject.EventVenues = EventVenues.Select(x => (EventVenueDTO)x.Clone()).ToList();
            }

            return newObject;
        }
    }
}
