/*
 * Requires a value whose string form passes ValidationHelpers.IsMinuteHourValid. A null value gets
 * a default message naming the "HH:mm" format, while an invalid value gets only "Invalid Time".
 */
using DORLELIO.Shared.Core.Helpers;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class HourMinuteValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Invalid Time, Use \"HH:mm\"");
            }

            if (ValidationHelpers.IsMinuteHourValid(value.ToString()!))
            {
                return ValidationResult.Success!;
            }

            return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Invalid Time");
        }
    }
}
