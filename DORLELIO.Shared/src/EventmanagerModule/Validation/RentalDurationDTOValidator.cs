/*
 * Validates a rental duration as a whole: when entries exist, they are sorted by IntervalEnd and
 * rejected if any two share an end value.
 */
using FluentValidation;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.RentalDurations;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.EventmanagerModule.Validation
{
    public class RentalDurationDTOValidator : AbstractValidator<RentalDurationDTO>
    {
        public RentalDurationDTOValidator()
        {
            // The rule targets the whole DTO so that all entries are seen together; the When
            // clause skips it for a null or empty list.
            RuleFor(entries => entries)
             .Must(BeContinuousAndNonOverlapping)
             .When(x => x.RentalDurationEntries != null && x.RentalDurationEntries.Count > 0)
             .WithMessage("Interval muss durchgängig sein mit keinen Überschneidungen");
        }

        /// <summary>
        /// Validator to check that the interval ends of RentalDurationDTO->RentalDurationEntries are distinct
        /// </summary>
        private bool BeContinuousAndNonOverlapping(RentalDurationDTO dto)
        {
            var entriesOrdered = (dto.RentalDurationEntries ?? new List<RentalDurationEntryDTO>()).OrderBy(x => x.IntervalEnd).ToList();

            for (int i = 0; i < entriesOrdered.Count - 1; i++)
            {
                var current = entriesOrdered[i];
                var next = entriesOrdered[i + 1];

                // After the ascending sort, >= holds only for equal ends: ends 5, 3, 5 sort to 3,
                // 5, 5 and fail at the second pair.
                if (current.IntervalEnd >= next.IntervalEnd)
                    return false;
            }

            return true;
        }

    }
}
