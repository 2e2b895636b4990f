/*
 * Proxy for report preferences. On top of the base calls it saves a preference and posts or reads
 * a user's tile settings, all under "reporting/Preferences" with cultureCode passed through.
 */
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReportingModule.Interfaces.Preferences;

namespace DORLELIO.Shared.ReportingModule.Proxies.Preferences
{
    public class PreferenceProxy : DORLELIOProxyBase<PreferenceDTO>, IPreferenceProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "reporting/Preferences";

        public PreferenceProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        /// <summary>
        /// Posts to the "SaveAsync" action and returns the DTO from the response.
        /// </summary>
        public async Task<PreferenceDTO> SaveAsync(PreferenceDTO entityDTO, string cultureCode = null)
        {
            return await apiClient.PostAsync<PreferenceDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
        }

        /// <summary>
        /// The whole list goes in one post to "SavePreferenceTileSettingAsync", an action whose
        /// name differs from this method's, and the list from the response is returned.
        /// </summary>
        public async Task<List<PreferenceTileSettingDTO>> SaveTileSettingsAsync(List<PreferenceTileSettingDTO> settingDTOs, string cultureCode = null)
        {
           return await apiClient.PostAsync<List<PreferenceTileSettingDTO>>(settingDTOs, Controller, "SavePreferenceTileSettingAsync", cultureCode);
        }

        /// <summary>
        /// Reads settings by user id through GetByIdAsync on "GetTileSettingsByUserIdAsync", with
        /// its boolean argument fixed at true.
        /// </summary>
        public async Task<List<PreferenceTileSettingDTO>> GetTileSettingsByUserIdAsync(Guid userId, string cultureCode = null)
        {
            return await apiClient.GetByIdAsync<List<PreferenceTileSettingDTO>>(userId, Controller, "GetTileSettingsByUserIdAsync", true, cultureCode);
        }
    }
}
