/*
 * Checks that a date of birth lies between 100 and 14 years before the current local time. Null
 * passes, and any value that is not a DateTime fails.
 */
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class DOBDateAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                // A null ValidationResult means success in DataAnnotations, so an empty date of
                // birth is accepted.
                return null!;
            }

            if (value is DateTime)
            {
                DateTime CheckDate;

                // The DateTime is round-tripped through ToString and TryParse using the current
                // culture.
                if (!DateTime.TryParse(value.ToString(), out CheckDate))
                {
                    return new ValidationResult("Invalid Date");
                }

                // The range is recomputed on each call. A birth date 13 years ago lies after
                // endDate and fails, while one 30 years ago passes.
                DateTime endDate = DateTime.Now.AddYears(-14);

                DateTime startDate = DateTime.Now.AddYears(-100);

                var defaultMessage = string.Format("Please enter a value between {0:dd.MM.yyyy} and {1:dd.MM.yyyy}", startDate, endDate);

                if (ErrorMessage != null)
                {
                    defaultMessage = ErrorMessage;
                }

                try
                {
                    if (CheckDate > endDate || CheckDate < startDate)
                    {
                        return new ValidationResult(defaultMessage, new[] { validationContext.MemberName! });
                    }
                }
                catch (Exception ex)
                {
                    return new ValidationResult(ex.Message);
                }

                return ValidationResult.Success!;
            }
            else
            {
                // Any non-DateTime value, including a date string, is rejected.
                var defaultMessage = string.Format("Please enter a valid date");

                if (ErrorMessage != null)
                {
                    defaultMessage = ErrorMessage;
                }

                return new ValidationResult(defaultMessage, new[] { validationContext.MemberName! });
            }
        }
    }
}
