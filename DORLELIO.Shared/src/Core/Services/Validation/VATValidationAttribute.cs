/*
 * Validates a VAT ID against the nation chosen in another property of the same object, named by
 * NationProperty. It reads that property by reflection as a Guid and finds the matching nation
 * through IGlobalDataService. It then looks up that nation's regex in its own rules list and,
 * except for "CHE", runs a checksum check in ValidationHelpers. The validation context must carry
 * a service provider with IGlobalDataService registered, because GetRequiredService throws
 * otherwise.
 */
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class VATValidationAttribute : ValidationAttribute
    {
        public string NationProperty { get; set; }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                // ValidationResult.Success is null, so returning null lets a missing value pass.
                return null;
            }
            // Spaces are stripped before matching, so "DE 123 456 789" is tested as "DE123456789".
            string vatId = value.ToString().Replace(" ", string.Empty);
            IGlobalDataService service = validationContext.GetRequiredService<IGlobalDataService>();
            service.ReadByKey("IsoNation");
            List<GlobalDataDTO> nationList = service.ReadNations();
            PropertyInfo property = validationContext.ObjectType.GetProperty(NationProperty);
            Guid otherPropertyValue;
            try
            {
                // Unboxing throws for a null or non-Guid value, and a wrong NationProperty leaves
                // property null; either case ends in the catch below.
                otherPropertyValue = (Guid)property.GetValue(validationContext.ObjectInstance, null);
            }
            catch
            {
                return new ValidationResult("No Country selected for validation of Vat ID");
            }
            // No nation with the selected Guid gives null; Guid.Parse throws on any Value that is
            // not a Guid.
            string nation = nationList.Where(x => Guid.Parse(x.Value) == otherPropertyValue).FirstOrDefault()?.Name;
            if (nation == null)
            {
                return new ValidationResult("No Country selected for validation of Vat ID");
            }
            // Only GER, AUT and CHE have rules, so any other nation fails with ErrNo 1.
            string regex = rules.Where(x => x.IsoNation == nation).FirstOrDefault()?.Regex;
            if (regex == null)
            {
                return new ValidationResult("Vat ID is not valid (ErrNo 1)");
            }
            // Matching ignores case, so "de123456789" passes the GER pattern ^DE[0-9]{9}$.
            if (!Regex.IsMatch(vatId, regex, RegexOptions.IgnoreCase))
            {
                return new ValidationResult("Invalid Vat ID");
            }
            // The checksum step is skipped when the nation name is "CHE".
            if (nation != "CHE" && !ValidationHelpers.IsValidVatId(nation, vatId))
            {
                return new ValidationResult("Invalid Vat ID (Checknumber failed)");
            }
            return ValidationResult.Success;
        }

        private List<GlobalDataDTO> nations = new List<GlobalDataDTO>();

        /// <summary>
        /// Each attribute instance holds its own rule table, keyed by the nation Name from global
        /// data.
        /// </summary>
        private List<VatValidationRule> rules = new List<VatValidationRule>
        {
            new VatValidationRule
            {
                IsoNation="GER",
                Regex= @"^DE[0-9]{9}$"
            },
            new VatValidationRule
            {
                IsoNation="AUT",
                Regex= @"^ATU[0-9]{8}$"
            },
            new VatValidationRule
            {
                IsoNation="CHE",
                Regex= @"^CHE[0-9]{9}$"
            }
        };
    }
}
