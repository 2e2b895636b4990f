using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;

#nullable enable
namespace DORLELIO.Shared.ReportingModule.Interfaces.Preferences
{
    /// <summary>
    /// Defines the methods a preference proxy must implement
    /// </summary>
    public interface IPreferenceProxy : Core.Interfaces.IEntityProxy<PreferenceDTO>
    {
        /// <summary>
        /// Save the preference.
        /// </summary>
        /// <param name="entityDTO">preference</param>
        /// <returns>saved preference</returns>
        Task<PreferenceDTO?> SaveAsync(PreferenceDTO entityDTO, string? cultureCode = null);

        /// <summary>
        /// Save the given tile settings.
        /// </summary>
        /// <param name="settingDTOs">tile settings</param>
        /// <returns>saved tile settings</returns>
        Task<List<PreferenceTileSettingDTO>> SaveTileSettingsAsync(List<PreferenceTileSettingDTO> settingDTOs, string? cultureCode = null);

        /// <summary>
        /// Returns the tile settings of the user with the given id
        /// </summary>
        /// <param name="userId">Id of the user</param>
        /// <returns>tile settings of the user</returns>
        Task<List<PreferenceTileSettingDTO>> GetTileSettingsByUserIdAsync(Guid userId, string? cultureCode = null);
    }
}
