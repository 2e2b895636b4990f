/*
 * Validates an event price list rate package's price definitions. Adult definitions with
 * person-threshold pricing are each passed to a child validator, and two list-level rules reject
 * overlapping person threshold ranges. Definitions without individual room pricing are checked
 * together as one list. Individual-room definitions are checked separately per venue, so the same
 * range may appear in different venues.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;
using DORLELIO.Shared.Core.Enums.EventmanagerModule;
using DORLELIO.Shared.Core.Extensions;

namespace DORLELIO.Shared.EventmanagerModule.Validation.EventPricelist;

public class EventPricelistRatePackageDTOValidator: AbstractValidator<EventPricelistRatePackageDTO>
{
    public EventPricelistRatePackageDTOValidator()
    {
        // Delegate validation of each item in the list to the child validator
        RuleForEach(plrp => plrp.PriceDefinitions)
            .Where(x => x.IsPersonThresholdPricingEnabled && x.PersonAgeGroup == PersonAgeGroup.Adult)
            .SetValidator(new PriceDefintionValidatorWithPersonThreshold());

        // Covers adult threshold definitions without individual room pricing; the individual-room
        // ones are checked by the next rule.
        RuleFor(plrp => plrp.PriceDefinitions)
            .Must(priceDefs =>
                HasNoOverlappingPersonThresholds(
                    priceDefs
                    .Where(x =>
                        x != null
                        && x.IsPersonThresholdPricingEnabled
                        && !x.IsIndividualRoomPricingEnabled
                        && x.PersonAgeGroup == PersonAgeGroup.Adult)))
            .WithMessage("Personestufen drüfen nicht überlappen");

        RuleFor(plrp => plrp.PriceDefinitions)
            .Must(priceDefs =>
                HasNoOverlapingPersonThresholdForIndiviualRooms(
                    priceDefs
                    .Where(x =>
                        x != null &&
                        x.IsPersonThresholdPricingEnabled
                        && x.IsIndividualRoomPricingEnabled
                        && x.PersonAgeGroup == PersonAgeGroup.Adult)
                    .ToList()))
            .WithMessage("Personestufen drüfen nicht überlappen");
    }

    /// <summary>
    /// Returns true for an empty or null sequence, or for a single definition, because the loop
    /// never runs.
    /// </summary>
    bool HasNoOverlappingPersonThresholds(IEnumerable<EventPriceDefinitionDTO>? priceDefintions)
    {
        // Sorting by lower bound, then upper bound, lets the loop compare only neighbours; a null
        // definition or bound sorts as int.MaxValue, so it ends up last.
        var priceDefs = priceDefintions?
            .Where(x => x.PersonAgeGroup == PersonAgeGroup.Adult)
            ?.OrderBy(t => t?.PersonPriceholdThresholdFrom ?? int.MaxValue)
            ?.ThenBy(t => t?.PersonPriceholdThresholdTo ?? int.MaxValue)
            ?.ToList()
            ?? new List<EventPriceDefinitionDTO>();

        for (int i = 1; i < priceDefs.Count; i++)
        {
            var previous = priceDefs[i - 1];
            var current = priceDefs[i];

            // The bounds act as half-open ranges: 1–3 followed by 3–5 passes because 3 < 3 is
            // false, but 1–4 followed by 3–6 fails because 1 < 6 and 3 < 4.
            if (previous.PersonPriceholdThresholdFrom <
                current.PersonPriceholdThresholdTo &&
                current.PersonPriceholdThresholdFrom <
                previous.PersonPriceholdThresholdTo)
            {
                return false;
            }
        }
        return true;
    }

    public bool HasNoOverlapingPersonThresholdForIndiviualRooms(ICollection<EventPriceDefinitionDTO>? priceDefs)
    { 
        // Definitions without a venue are dropped here and are never checked; grouping keeps the
        // sorted order inside each venue.
        var priceDefsByVenue =
           priceDefs
            ?.Where(x =>
                x != null &&
                x.PersonAgeGroup == PersonAgeGroup.Adult
                && x.VenueId != null)
            ?.OrderBy(t => t?.PersonPriceholdThresholdFrom ?? int.MaxValue)
            ?.ThenBy(t => t?.PersonPriceholdThresholdTo ?? int.MaxValue)
            ?.GroupBy(x => x.VenueId)
            ?.ToSafeDictonary(group => group.Key, value => value.ToList());

        // When there is no dictionary to check, the rule passes.
        if (priceDefsByVenue == null) { return true; }

        foreach (var venueGroup in priceDefsByVenue)
        {
        var list = venueGroup.Value?.ToList()
             ?? new List<EventPriceDefinitionDTO>();

        // A venue with a single definition cannot overlap, so it is skipped.
        if (list.Count <= 1) { continue; }

        for (int i = 1; i < list.Count; i++)
        {
            var previous = list[i - 1];
            var current = list[i];

            // This is the same half-open comparison, but it is limited to one venue, and the first
            // overlap found fails the whole rule.
            if (previous.PersonPriceholdThresholdFrom <
                current.PersonPriceholdThresholdTo &&
                current.PersonPriceholdThresholdFrom <
                previous.PersonPriceholdThresholdTo)
            {
                return false;
            }
        }
        }
        return true;
    }
}
