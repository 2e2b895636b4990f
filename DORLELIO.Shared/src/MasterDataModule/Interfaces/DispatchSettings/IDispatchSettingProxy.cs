using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.DispatchSettings
{
    /// <summary>
    /// Dispatch setting contract built on the generic entity proxy.
    /// </summary>
    public interface IDispatchSettingProxy : IEntityProxy<DispatchSettingDTO>
    {
        /// <summary>
        /// Returns all items of a specific dispatch type.
        /// </summary>
        /// <param name="dispatchType">The specific dispatch type.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The collection of items.</returns>
        public Task<List<DispatchSettingDTO>> GetForTypeAsync(DispatchType dispatchType, string cultureCode = null);
        /// <summary>
        /// Adds or updates a dispatch setting and returns the saved state.
        /// </summary>
        public Task<DispatchSettingDTO> SaveAsync(DispatchSettingDTO entityDTO, string cultureCode = null);
    }
}
