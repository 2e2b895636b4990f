/*
 * Checks a value's string form with ValidationHelpers.IsIBANValid. A null value passes, so an
 * empty IBAN is allowed and only a filled one is checked.
 */
using DORLELIO.Shared.Core.Helpers;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class IBANValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if(value == null)
            {
                return ValidationResult.Success!;
            }

            if (ValidationHelpers.IsIBANValid(value.ToString()!))
            {
                return ValidationResult.Success!;
            }

            return new ValidationResult(ErrorMessage ?? "Invalid IBAN");
        }
    }
}
