/*
 * Runs DataAnnotations validation on an EditContext's model with a given service provider, so
 * validation attributes can resolve services. It then turns the failures into readable strings.
 * GetValidationResultMessages relies on GetValidationResults and labels each failure with its
 * property's DescriptionAttribute text. Neither method writes to the EditContext or its messages,
 * so the form's own validation state stays as it is.
 */
using AntDesign;
using Microsoft.AspNetCore.Components.Forms;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace DORLELIO.Blazor.Shared.Extensions
{
    public static class EditContextExtensions
    {
        public static IEnumerable<ValidationResult> GetValidationResults(this EditContext editContext, IServiceProvider serviceProvider)
        {
            // The ValidationContext is built on the model itself, so every attribute on the
            // model's properties is checked, not only the fields the EditContext is tracking.
            var validationContext = new ValidationContext(editContext.Model);
            validationContext.InitializeServiceProvider(type => serviceProvider.GetService(type));

            List<ValidationResult> results = new List<ValidationResult>();

            // Passing true checks every property attribute, not only [Required]. The bool result
            // is ignored because the list already holds every failure, and an empty list means the
            // model is valid.
            Validator.TryValidateObject(editContext.Model, validationContext, results, true);

            return results;
        }

        public static IEnumerable<string> GetValidationResultMessages(this EditContext editContext, IServiceProvider serviceProvicer)
        {
            var results = editContext.GetValidationResults(serviceProvicer);

            // Each Append returns a new sequence that is assigned back to this variable, so the
            // result is a chain of all the matching messages.
            IEnumerable<string> messages = new List<string>();

            results.ForEach(result =>
            {
                // Only the first member name is used, and it is looked up on the model type.
                // A result with no member names or no matching property produces no message.
                string? memberName = result.MemberNames.FirstOrDefault();
                PropertyInfo? property = memberName == null ? null : editContext.Model.GetType().GetProperty(memberName);

                property?.GetCustomAttributesData().ForEach(attribute =>
                {
                    if (attribute.AttributeType == typeof(DescriptionAttribute))
                    {
                        // The first constructor argument of the DescriptionAttribute becomes the
                        // label. For example, [Description("Price")] with the error "Field is
                        // required" gives "Price: Field is required".
                        messages = messages.Append($"{attribute.ConstructorArguments.First().Value}: {result.ErrorMessage}");
                    }
                });
            });

            return messages;
        }
    }
}
