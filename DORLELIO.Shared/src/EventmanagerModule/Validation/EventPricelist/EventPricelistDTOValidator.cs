/*
 * Validates a price list: Name, ShortName, RentalDurationId and ColorScheme must be non-empty,
 * then each entry in PricelistRates goes through the rate validator, which in turn checks that
 * rate's packages.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPricelists;

namespace DORLELIO.Shared.EventmanagerModule.Validation.EventPricelist
{
    public class EventPricelistDTOValidator : AbstractValidator<EventPricelistDTO>
    {
        public EventPricelistDTOValidator()
        {
            RuleFor(pl => pl.Name)
            .NotEmpty()
            .WithMessage("Name muss angegeben werden");

            RuleFor(pl => pl.ShortName)
                .NotEmpty()
                .WithMessage("Kürzel muss angegeben werden");

            // If RentalDurationId is a value type, its default value (such as 0) fails NotEmpty
            // just as null would.
            RuleFor(pl => pl.RentalDurationId)
                .NotEmpty()
                .WithMessage("Basis-Mietdauer muss angegeben werden");

            RuleFor(pl => pl.ColorScheme)
               .NotEmpty()
               .WithMessage("Farbe muss angegeben werden");

            RuleForEach(pl => pl.PricelistRates)
                .SetValidator(new EventPriceListRateDTOValidator());
        }
    }
}
