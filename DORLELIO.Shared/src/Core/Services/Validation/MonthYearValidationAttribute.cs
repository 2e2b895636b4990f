/*
 * Accepts a value whose string form passes ValidationHelpers.IsMonthYearValid. A null or failing
 * value returns ErrorMessage, or "Invalid DateTime" when none is set, without naming the member.
 */
using DORLELIO.Shared.Core.Helpers;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class MonthYearValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Invalid DateTime");
            }

            if (ValidationHelpers.IsMonthYearValid(value.ToString()!))
            {
                return ValidationResult.Success!;
            }

            return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Invalid DateTime");
        }
    }
}
