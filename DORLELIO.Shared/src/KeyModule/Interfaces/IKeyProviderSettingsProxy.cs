/*
 * Extends the entity proxy for key provider settings with a culture-aware save and a strategy
 * identifier listing.
 */
using DORLELIO.Shared.Core.DTOs.KeyModule;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.KeyModule.Interfaces
{
    public interface IKeyProviderSettingsProxy : IEntityProxy<KeyProviderSettingsDTO>
    {
        Task<KeyProviderSettingsDTO> SaveAsync(KeyProviderSettingsDTO entityDTO, string cultureCode = null);

        /// <summary>
        /// Takes no parameters, not even a culture code.
        /// </summary>
        Task<List<GetAvailableKeyStrategyIdentifiersResponseDTO>> GetAvailableKeyStrategyIdentifiersAsync();
    }
}
