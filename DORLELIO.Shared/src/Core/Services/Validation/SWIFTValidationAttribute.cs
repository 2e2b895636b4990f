/*
 * Rejects a null BIC first, then any text shorter than 11 characters, and only then passes the
 * text to ValidationHelpers.CheckSwiftForValid. ErrorMessage, when set, replaces each default
 * message.
 */
using DORLELIO.Shared.Core.Helpers;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class SWIFTValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return new ValidationResult(this.ErrorMessage ?? "Invalid BIC");
            }
            // An 8-character BIC such as "ABCDEF12" stops here; text of 11 or more characters goes
            // on to the helper.
            if (value.ToString().Length < 11)
            {
                return new ValidationResult(this.ErrorMessage ?? "Bitte geben sie eine 11-stellige BIC ein, die letzten 3 stellen sind immer XXX");
            }
            if (ValidationHelpers.CheckSwiftForValid(value.ToString()))
            {
                return ValidationResult.Success;
            }
            return new ValidationResult(this.ErrorMessage ?? "Invalid BIC");

        }
    }
}
