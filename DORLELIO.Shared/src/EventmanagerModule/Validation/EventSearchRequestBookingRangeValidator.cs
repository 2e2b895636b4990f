/*
 * Validates a requested booking window: the start must come before the end and must not fall
 * before today's date, and the end must come after the start.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Events.EventSearch;
using System;

namespace DORLELIO.Shared.EventmanagerModule.Validation
{
    public class EventSearchRequestBookingRangeValidator : AbstractValidator<EventSearchBookingRange>
    {
        public EventSearchRequestBookingRangeValidator()
        {
            // Start and end are each checked against the other, so an equal pair such as 10:00 to
            // 10:00 yields one error for each property.
            RuleFor(x => x.RequestedBookingRangeStartUTC)
                .LessThan(x => x.RequestedBookingRangeEndUTC)
                .WithMessage("Start-Zeitpunkt muss kleiner sein als End-Zeitpunkt")
                .GreaterThanOrEqualTo(DateTime.Now.Date)
                .WithMessage("Start-Zeitpunkt darf nicht in der Vergangenheit liegen");

            RuleFor(x => x.RequestedBookingRangeEndUTC)
                .GreaterThan(x => x.RequestedBookingRangeStartUTC)
                .WithMessage("End-Zeitpunkt muss größer sein als Start-Zeitpunkt");
        }
    }
}
