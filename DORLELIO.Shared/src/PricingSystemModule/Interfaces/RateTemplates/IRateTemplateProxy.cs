using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;

#nullable enable
namespace DORLELIO.Shared.PricingSystemModule.Interfaces.RateTemplates
{
    /// <summary>
    /// Defines the methods for rate templates in the Blazor context
    /// </summary>
    public interface IRateTemplateProxy : Core.Interfaces.IEntityProxy<RateTemplateDTO>
    {
        /// <summary>
        /// Save the rate template.
        /// </summary>
        /// <param name="entityDTO">rate template</param>
        /// <returns>saved rate template</returns>
        Task<RateTemplateDTO?> SaveAsync(RateTemplateDTO entityDTO, string? cultureCode = null);
    }
}
