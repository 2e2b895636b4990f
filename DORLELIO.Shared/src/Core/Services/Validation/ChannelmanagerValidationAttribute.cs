/*
 * Property-level validation for a channel manager DTO that makes fields required or format-checked
 * depending on the external system selected in dto.System. Each call checks one property, named by
 * validationContext.MemberName, against the rules for that system in order. The first failing rule
 * returns an error naming that member, using ErrorMessage when it is set. Objects that are not a
 * ChannelmanagerDTO, or that have an empty Id, pass unchecked.
 */
using DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.Services.Validation
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ChannelmanagerValidationAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // The as cast yields null for any other object type, and the next check then lets it
            // pass.
            var dto = validationContext.ObjectInstance as ChannelmanagerDTO;

            // Only DTOs with a non-empty Id are checked; a record whose Id is still Guid.Empty
            // skips every rule.
            if (dto != null && dto.Id != Guid.Empty)
            {
                #region Dirs21
                // For Dirs21, ExternalHotelId may be empty, but a filled value must parse as a
                // long. For example, "12345" passes and "12a" fails.
                if(dto.System == ChannelmanagerSystems.Dirs21 && validationContext.MemberName == nameof(dto.ExternalHotelId))
                {
                    if(!string.IsNullOrWhiteSpace(dto.ExternalHotelId))
                    {
                        var number = 0L;
                        if(!long.TryParse(dto.ExternalHotelId, out number))
                        {
                            return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is not valid - only integer values are allowed", new[] { validationContext.MemberName! });
                        }
                    }
                }
                #endregion

                #region HrsDestination
                // HrsDestination requires ExternalObjectId; a whitespace-only value counts as
                // missing.
                if (dto.System == ChannelmanagerSystems.HrsDestination && validationContext.MemberName == nameof(dto.ExternalObjectId))
                {
                    if (string.IsNullOrWhiteSpace(dto.ExternalObjectId))
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }
                #endregion

                #region Mapping
                // MarketCodeId is required for every system except Google; both null and
                // Guid.Empty count as missing.
                if (dto.System != ChannelmanagerSystems.Google && validationContext.MemberName == nameof(dto.MarketCodeId))
                {
                    if(dto.MarketCodeId == null || dto.MarketCodeId == Guid.Empty)
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }

                // When CheckMappingArticlesAvailable returns true, all four fallback ids are
                // required. Otherwise, non-Google systems need every fallback id except
                // FallbackArticleId.
                if (dto.CheckMappingArticlesAvailable(dto.System))
                {
                    if ((validationContext.MemberName == nameof(dto.FallbackArticleId) && (dto.FallbackArticleId == null || dto.FallbackArticleId == Guid.Empty)) ||
                        (validationContext.MemberName == nameof(dto.FallbackCategoryId) && (dto.FallbackCategoryId == null || dto.FallbackCategoryId == Guid.Empty)) ||
                        (validationContext.MemberName == nameof(dto.FallbackPackageId) && (dto.FallbackPackageId == null || dto.FallbackPackageId == Guid.Empty)) ||
                        (validationContext.MemberName == nameof(dto.FallbackRateId) && (dto.FallbackRateId == null || dto.FallbackRateId == Guid.Empty)))
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }
                else if (dto.System != ChannelmanagerSystems.Google)
                {
                    if ((validationContext.MemberName == nameof(dto.FallbackCategoryId) && (dto.FallbackCategoryId == null || dto.FallbackCategoryId == Guid.Empty)) ||
                        (validationContext.MemberName == nameof(dto.FallbackPackageId) && (dto.FallbackPackageId == null || dto.FallbackPackageId == Guid.Empty)) ||
                        (validationContext.MemberName == nameof(dto.FallbackRateId) && (dto.FallbackRateId == null || dto.FallbackRateId == Guid.Empty)))
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }

                if(dto.System == ChannelmanagerSystems.Kurzurlaub && validationContext.MemberName == nameof(dto.FallbackCategoryId))
                {
                    if(dto.FallbackCategoryId == null || dto.FallbackCategoryId == Guid.Empty)
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }
                #endregion

                #region Google
                if (dto.System == ChannelmanagerSystems.Google)
                {
                    // For Google, both GPS strings are required; only null and "" fail, so a
                    // whitespace-only value passes.
                    if ((validationContext.MemberName == nameof(dto.GpsLatitude) && (dto.GpsLatitude == null || dto.GpsLatitude == "")) ||
                        (validationContext.MemberName == nameof(dto.GpsLongitude) && (dto.GpsLongitude == null || dto.GpsLongitude == "")))
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }
                #endregion

                #region Authentication
                // These four systems need a user name and a password.
                if (dto.System == ChannelmanagerSystems.Vioma ||
                    dto.System == ChannelmanagerSystems.Kognitiv ||
                    dto.System == ChannelmanagerSystems.HotelSpider ||
                    dto.System == ChannelmanagerSystems.Hotelnetsolutions)
                {
                    if ((validationContext.MemberName == nameof(dto.AuthenticationUser) && (dto.AuthenticationUser == null || dto.AuthenticationUser == "")) ||
                        (validationContext.MemberName == nameof(dto.AuthenticationPassword) && (dto.AuthenticationPassword == null || dto.AuthenticationPassword == "")))
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }

                // Tomas and HrsDestination also need AuthenticationClient. Several regions can
                // therefore apply to one system, each one for its own member.
                if (dto.System == ChannelmanagerSystems.Tomas || dto.System == ChannelmanagerSystems.HrsDestination)
                {
                    if ((validationContext.MemberName == nameof(dto.AuthenticationUser) && (dto.AuthenticationUser == null || dto.AuthenticationUser == "")) ||
                        (validationContext.MemberName == nameof(dto.AuthenticationPassword) && (dto.AuthenticationPassword == null || dto.AuthenticationPassword == "")) ||
                        (validationContext.MemberName == nameof(dto.AuthenticationClient) && (dto.AuthenticationClient == null || dto.AuthenticationClient == "")))
                    {
                        return new ValidationResult(ErrorMessage != null ? ErrorMessage : "Value is required", new[] { validationContext.MemberName! });
                    }
                }
                #endregion

            }

            // Success is null in DataAnnotations, so the null-forgiving operator only satisfies
            // the non-nullable return type.
            return ValidationResult.Success!;
        }
    }
}
