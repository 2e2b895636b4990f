/*
 * Requires a value whose string form passes ValidationHelpers.IsValidEmail. Unlike
 * IBANValidationAttribute, a null value fails, so this makes the property required.
 */
using DORLELIO.Shared.Core.Helpers;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class EmailValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return new ValidationResult(ErrorMessage ?? "Invalid email address");
            }

            if(ValidationHelpers.IsValidEmail(value.ToString()!))
            {
                return ValidationResult.Success!;
            }

            return new ValidationResult(ErrorMessage ?? "Invalid email address");
        }
    }
}
