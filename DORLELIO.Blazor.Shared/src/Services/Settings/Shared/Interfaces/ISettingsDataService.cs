using DORLELIO.Shared.Core.Models;

namespace DORLELIO.Blazor.Services.Settings.Shared.Interfaces
{
    /// <summary>
    /// Client-side settings of the user: reads a settings category (optionally narrowed to a
    /// sub category such as a page identifier) and keeps categories in the session, or in the
    /// local storage when useLocalStorage is set.
    /// </summary>
    public interface ISettingsDataService
    {
        Task<IEnumerable<SettingDTO>> ReadAsync(string category, string subCategory = null, bool useLocalStorage = false);
        Task SaveCategoryInSession(string category, string subCategory, List<SettingDTO> settings, bool useLocalStorage = false);
        /// <summary>
        /// The default preferences by name, e.g. "saveUrl" for the upload target.
        /// </summary>
        Task<Dictionary<string, string>> ReadDefaultPreferencesAsync();
    }
}
