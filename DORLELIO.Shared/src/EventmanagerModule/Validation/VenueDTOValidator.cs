/*
 * Validates a venue: Name must be non-empty, both occupancy limits must be positive with the
 * maximum above the minimum, and the availability dates, when both are set, must run from start to
 * a later end.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;

namespace DORLELIO.Shared.EventmanagerModule.Validation
{
    public class VenueDTOValidator : AbstractValidator<VenueDTO>
    {
        public VenueDTOValidator()
        {
            RuleFor(venue => venue.Name)
                .NotEmpty()
                .WithMessage("Name muss angegeben werden");

            RuleFor(venue => venue.MinimumOccupancy)
               .GreaterThan(0)
               .WithMessage("Mindestbelegung muss angegeben werden");

            // Both rules on MaximumOccupancy run, so equal limits such as 10 and 10 pass the first
            // rule and fail the second.
            RuleFor(venue => venue.MaximumOccupancy)
                .GreaterThan(0)
                .WithMessage("Maximalbelegung muss angegeben werden")
                .GreaterThan(venue => venue.MinimumOccupancy)
                .WithMessage("Maximalbelegung muss größer als Mindestbelegung sein");

            // The condition ensures both dates have values, which the Value accesses below rely
            // on; a range with either date null skips both checks.
            When(venue => venue != null && venue.AvailabilityStartDate != null && venue.AvailabilityEndDate != null, () =>
            {
                RuleFor(venue => venue.AvailabilityStartDate)
                    .LessThan(venue => venue.AvailabilityEndDate!.Value)
                    .WithMessage("Das Verfügbarkeitsstartdatum muss vor dem Verfügbarkeitsenddatum liegen");

                RuleFor(venue => venue.AvailabilityEndDate)
                    .GreaterThan(venue => venue.AvailabilityStartDate!.Value)
                    .WithMessage("Das Verfügbarkeitsenddatum muss nach dem Verfügbarkeitsstartdatum liegen");
            });
        }
    }
}
