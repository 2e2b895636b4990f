/*
 * Marks a property as validated without any check: IsValid returns success for every value, null
 * included.
 */
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            //Don't validate!

            return ValidationResult.Success!;
        }
    }
}
