/*
 * Lets null and empty values pass and accepts other text only when ValidationHelpers.IsValidUri
 * does, reporting any failure against the validated member.
 */
using DORLELIO.Shared.Core.Helpers;
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class UriValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success;
            }
            string str = value.ToString();
            // Only the zero-length string is skipped here; whitespace such as " " still goes
            // through the URI check.
            if (str.Length == 0)
            {
                return ValidationResult.Success;
            }
            if (ValidationHelpers.IsValidUri(str))
            {
                return ValidationResult.Success;
            }
            return new ValidationResult(this.ErrorMessage ?? "Invalid Uri", new[] { validationContext.MemberName });
        }
    }
}
