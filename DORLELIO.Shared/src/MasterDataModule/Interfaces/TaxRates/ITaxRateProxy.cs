/*
 * Extends the shared entity proxy for tax rates with a save that returns the DTO.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.TaxRates;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.TaxRates
{
    public interface ITaxRateProxy : IEntityProxy<TaxRateDTO>
    {
        Task<TaxRateDTO> SaveAsync(TaxRateDTO taxRateDTO, string? cultureCode = null);
    }
}
