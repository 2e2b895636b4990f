using DORLELIO.Shared.Core.DTOs.MasterDataModule.GeneralSettings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.GeneralSettings
{
    /// <summary>
    /// Interface for the GeneralSettingProxy.
    /// </summary>
    public interface IGeneralSettingProxy : IEntityProxy<GeneralSettingDTO>
    {
        /// <summary>
        /// Saves a collection of GeneralSettings.
        /// </summary>
        /// <param name="generalSettings"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<GeneralSettingDTO>> SaveAsync(List<GeneralSettingDTO> generalSettings, string cultureCode = null);
    }
}
