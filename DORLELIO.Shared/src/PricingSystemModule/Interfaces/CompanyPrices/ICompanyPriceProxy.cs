using DORLELIO.Shared.Core.DTOs.PricingSystem.CompanyPrices;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.CompanyPrices
{
    /// <summary>
    /// Proxy for company prices, adding a localized save whose partial-translation rules are
    /// described on SaveAsync.
    /// </summary>
    public interface ICompanyPriceProxy : IEntityProxy<CompanyPriceDTO>
    {
        /// <summary>
        /// Saves the company price object defined by <paramref name="companyPriceDTO"/> in DORLELIO.Data.Persistence.
        /// <para/>
        /// If at least one of localized properties which was present in <paramref name="companyPriceDTO"/> is absent in the updated representation,
        /// the corresponding property of the stored company price will remain unchanged. This is because the DTO has not enough information to
        /// track the omitted properties, and there is no life requirement to do it in the context of the major use
        /// case - backoffice user editing just one translation at a time.
        /// </summary>
        Task<CompanyPriceDTO> SaveAsync(CompanyPriceDTO companyPriceDTO, string? cultureCode = null);
    }
}
