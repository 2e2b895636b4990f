/*
 * Validates event search requests. At least one room is required, and adult and child counts may
 * not both be zero or less. Each booking range is checked by
 * EventSearchRequestBookingRangeValidator.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;

namespace DORLELIO.Shared.EventmanagerModule.Validation
{
    public class EventSearchRequestValidator : AbstractValidator<EventSearchRequest> 
    {
        public EventSearchRequestValidator()
        {
            RuleFor(request => request.NumberOfRequestedRoom)
                .GreaterThan(0)
                .WithMessage("Anzahl der gesuchten Räume muss größer 0 sein");

            // This When covers only the GreaterThan before it, so the non-negative check always
            // runs. For example, adults 0 with children 2 passes, but adults -1 with children 2
            // fails.
            RuleFor(request => request.NumberOfRequestedAdultGuest)
                .GreaterThan(0)
                .When(x => x.NumberOfRequestedChildGuest <= 0, ApplyConditionTo.AllValidators)
                .WithMessage("Anzahl an Erwachsenen muss hinterlegt werden")
                .GreaterThanOrEqualTo(0)
                .WithMessage("Anzahl an Erwachsenen muss postitive sein");

            // This mirrors the adult rule. With both counts at 0, each rule reports its own error.
            RuleFor(request => request.NumberOfRequestedChildGuest)
                .GreaterThan(0)
                .When(x => x.NumberOfRequestedAdultGuest <= 0, ApplyConditionTo.AllValidators)
                .WithMessage("Anzahl an Kinder muss hinterlegt werden")
                .GreaterThanOrEqualTo(0)
                .WithMessage("Anzahl an Kinder muss postitive sein");

            RuleForEach(request => request.SearchBookingRanges)
                .SetValidator(new EventSearchRequestBookingRangeValidator());
        }
    }
}
