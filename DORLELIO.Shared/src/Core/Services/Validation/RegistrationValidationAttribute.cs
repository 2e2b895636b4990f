/*
 * Validates the connection fields of a RegistrationDTO, checking each field only while the
 * registration reports it as visible. The attribute sits on each property. Every call reads the
 * value from the DTO in ValidationContext.ObjectInstance rather than from the value argument, and
 * MemberName picks which field's rule runs. Required text fails on null, empty or whitespace, and
 * some systems also require it to parse as long or int. The first failing rule returns an error
 * naming the member, and ErrorMessage, when set, replaces every default message.
 */
using DORLELIO.Shared.Core.DTOs.RegistrationModule;
using DORLELIO.Shared.Core.Enums.RegistrationModule;
using System;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    /// <summary>
    /// Limited to properties because MemberName must name the property whose rule should run.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RegistrationValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // Any other object type, or a null instance, passes with no checks.
            if (validationContext.ObjectInstance is RegistrationDTO registration)
            {
                // An empty Id skips every check, so a registration without an Id always validates.
                if (registration.Id == Guid.Empty)
                {
                    return ValidationResult.Success;
                }
                if (registration.CompanyNumberVisible())
                {
                    // MemberName is compared with literal property names, so renaming a property
                    // without updating its string here leaves that property unchecked.
                    if (validationContext.MemberName == "CompanyNumber")
                    {
                        if (string.IsNullOrWhiteSpace(registration.CompanyNumber))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                        // AVS and Bayerwaldmedia take only integer company numbers.
                        if (registration.System == RegistrationSystem.AVS)
                        {
                            // long.TryParse with default styles allows surrounding whitespace and
                            // a leading sign, so " -42" passes while "12a" fails.
                            if (!long.TryParse(registration.CompanyNumber, out long value2))
                            {
                                return new ValidationResult(this.ErrorMessage ?? "Value is not valid - only integer values are allowed", new[] { validationContext.MemberName });
                            }
                        }
                        else if (registration.System == RegistrationSystem.Bayerwaldmedia)
                        {
                            // The int range is narrower than AVS's long: "3000000000" passes for
                            // AVS but fails here because it exceeds 2147483647.
                            if (!int.TryParse(registration.CompanyNumber, out int value3))
                            {
                                return new ValidationResult(this.ErrorMessage ?? "Value is not valid - only integer values are allowed", new[] { validationContext.MemberName });
                            }
                        }
                    }
                }
                if (registration.CommuneIdVisible())
                {
                    if (validationContext.MemberName == "CommuneId")
                    {
                        if (string.IsNullOrWhiteSpace(registration.CommuneId))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                        // Feratel takes only an integer CommuneId.
                        if (registration.System == RegistrationSystem.Feratel)
                        {
                            // The same int rule as the Bayerwaldmedia company number; "0815"
                            // parses to 815 and passes.
                            if (!int.TryParse(registration.CommuneId, out int value3))
                            {
                                return new ValidationResult(this.ErrorMessage ?? "Value is not valid - only integer values are allowed", new[] { validationContext.MemberName });
                            }
                        }
                    }
                }
                if (registration.ClientIdVisible())
                {
                    if (validationContext.MemberName == "ClientId")
                    {
                        if (string.IsNullOrWhiteSpace(registration.ClientId))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                }
                if (registration.UserVisible())
                {
                    if (validationContext.MemberName == "User")
                    {
                        if (string.IsNullOrWhiteSpace(registration.User))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                        // AVS takes only an integer User.
                        if (registration.System == RegistrationSystem.AVS)
                        {
                            // Parses as long, like the AVS company number, so values beyond the
                            // int range are accepted.
                            if (!long.TryParse(registration.User, out long value2))
                            {
                                return new ValidationResult(this.ErrorMessage ?? "Value is not valid - only integer values are allowed", new[] { validationContext.MemberName });
                            }
                        }
                    }
                }
                if (registration.PasswordVisible())
                {
                    if (validationContext.MemberName == "Password")
                    {
                        if (string.IsNullOrWhiteSpace(registration.Password))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                }
                if (registration.RegistrationServerVisible())
                {
                    if (validationContext.MemberName == "RegistrationServer")
                    {
                        if (string.IsNullOrWhiteSpace(registration.RegistrationServer))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                }
                if (registration.PrintServerVisible())
                {
                    if (validationContext.MemberName == "PrintServer")
                    {
                        if (string.IsNullOrWhiteSpace(registration.PrintServer))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                }
                if (registration.UploadServerVisible())
                {
                    if (validationContext.MemberName == "UploadServer")
                    {
                        if (string.IsNullOrWhiteSpace(registration.UploadServer))
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                }
                if (registration.RegistrationNumberVisible())
                {
                    // Both registration numbers are checked only against null; any non-null value
                    // passes.
                    if (validationContext.MemberName == "LastRegistrationNumber")
                    {
                        if (registration.LastRegistrationNumber == null)
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                    if (validationContext.MemberName == "NextRegistrationNumber")
                    {
                        if (registration.NextRegistrationNumber == null)
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                }
                if (registration.BedTaxArticleVisible())
                {
                    if (validationContext.MemberName == "BedTaxArticleId")
                    {
                        // Null and Guid.Empty both count as no article selected.
                        if (registration.BedTaxArticleId == null || registration.BedTaxArticleId == Guid.Empty)
                        {
                            return new ValidationResult(this.ErrorMessage ?? "Value is required", new[] { validationContext.MemberName });
                        }
                    }
                }
            }
            // Reached when no rule matched the member or every matched rule passed.
            return ValidationResult.Success;
        }
    }
}
