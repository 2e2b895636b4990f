/*
 * Reads and saves SettingDTO lists by category and subcategory. Flags choose whether values come
 * only from the session or are saved to local storage.
 */
using DORLELIO.Shared.Core.Models;

namespace DORLELIO.Shared.Core.Interfaces;

public interface ISettingsProxy
{
    void SetUseSessionStorage(bool useSessionStorage);
    Task<List<SettingDTO>?> GetAsync(string category, bool fromSessionOnly = false);
    Task<List<SettingDTO>?> GetCategoriesAsync(string category, string subCategory, bool onlyFromSession = false);
    Task SaveCategoryInSession(string category, string subCategory, List<SettingDTO> settings, bool useLocalStorage = false);

}
