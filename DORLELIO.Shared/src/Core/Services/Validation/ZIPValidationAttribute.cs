/*
 * Validates a ZIP code against the nation chosen in another property of the same object, named by
 * NationProperty. It reads that property by reflection as a Guid and maps it to a nation name
 * through IGlobalDataService's nation list. It then passes that name and the raw value to
 * ValidationHelpers.IsZIPValid. Null values pass, because returning null equals
 * ValidationResult.Success.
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

namespace DORLELIO.Shared.Core.Services.Validation
{
    public class ZIPValidationAttribute : ValidationAttribute
    {
        public string NationProperty { get; set; }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return null;
            }
            IGlobalDataService service = validationContext.GetRequiredService<IGlobalDataService>();
            service.ReadByKey("IsoNation");
            List<GlobalDataDTO> nationList = service.ReadNations();
            PropertyInfo property = validationContext.ObjectType.GetProperty(NationProperty);
            Guid otherPropertyValue;
            try
            {
                // Any failure while reading or unboxing, such as a wrong NationProperty or a null
                // value, produces the no-country message.
                otherPropertyValue = (Guid)property.GetValue(validationContext.ObjectInstance, null);
            }
            catch
            {
                return new ValidationResult("No Country selected for validation of Zip Code");
            }
            // No nation with the selected Guid gives null.
            string nation = nationList.Where(x => Guid.Parse(x.Value) == otherPropertyValue).FirstOrDefault()?.Name;
            if (nation == null)
            {
                return new ValidationResult("No Country selected for validation of Zip Code");
            }
            // The value is passed unchanged, without the space removal VATValidationAttribute
            // applies.
            if (!ValidationHelpers.IsZIPValid(nation, value.ToString()))
            {
                return new ValidationResult("Invalid Zip Code (Code is not as long as expected)");
            }
            return ValidationResult.Success;
        }

        private List<GlobalDataDTO> nations = new List<GlobalDataDTO>();
    }
}
