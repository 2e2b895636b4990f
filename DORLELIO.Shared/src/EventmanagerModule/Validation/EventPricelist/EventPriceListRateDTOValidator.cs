/*
 * Validates a price-list rate by running each entry of PricelistRatePackages through
 * EventPricelistRatePackageDTOValidator; the rate has no rules of its own.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;

namespace DORLELIO.Shared.EventmanagerModule.Validation.EventPricelist
{
    public class EventPriceListRateDTOValidator : AbstractValidator<EventPricelistRateDTO>
    {
        public EventPriceListRateDTOValidator()
        {
            RuleForEach(plr => plr.PricelistRatePackages)
                .SetValidator(new EventPricelistRatePackageDTOValidator());
        }
    }
}
