/*
 * Holds one price of a pricelist rate package for a rental duration entry, optionally tied to a
 * venue, an age group and a person-count band, with three pricing-mode flags.
 */
using System;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.RentalDurations;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;
using DORLELIO.Shared.Core.Enums.EventmanagerModule;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;

public class EventPriceDefinitionDTO : EntityDTO, IEquatable<EventPriceDefinitionDTO>
{
    public Guid RentalDurationEntryId { get; set; }
    [LocalizeChild]
    public RentalDurationEntryDTO RentalDurationEntry { get; set; }

    // null allowed => single venue (basic setting)
    public Guid? VenueId { get; set; }
    [LocalizeChild]
    public VenueDTO Venue { get; set; }

    public Guid PricelistRatePackageId { get; set; }
    /// <summary>
    /// Points back to the parent package, whose PriceDefinitions list holds this object, so a
    /// filled object graph contains a cycle.
    /// </summary>
    public EventPricelistRatePackageDTO PricelistRatePackage { get; set; }

    public decimal LogisPrice { get; set; }

    public PersonAgeGroup PersonAgeGroup { get; set; }
    public int? PersonPriceholdThresholdFrom { get; set; }
    public int? PersonPriceholdThresholdTo { get; set; }

    public bool IsIndividualRoomPricingEnabled { get; set; }
    public bool IsPersonThresholdPricingEnabled { get; set; }
    public bool IsChildlevelPricingEnabled { get; set; }

    public bool Equals(EventPriceDefinitionDTO other)
    {
        // Besides Id, the price, age group, venue and both thresholds must match; the rental
        // duration entry, the package id and the three flags are ignored. Decimal equality is
        // numeric, so 10.0 equals 10.00.
        return other != null
               && Id.Equals(other.Id)
               && LogisPrice.Equals(other.LogisPrice)
               && PersonAgeGroup == other.PersonAgeGroup
               && VenueId.Equals(other.VenueId)
               && PersonPriceholdThresholdFrom == other.PersonPriceholdThresholdFrom
               && PersonPriceholdThresholdTo == other.PersonPriceholdThresholdTo;
    }
}
