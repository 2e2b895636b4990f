using System.Collections.Generic;
using System.Linq;
using DORLELIO.Shared.Core.Models;

namespace DORLELIO.Shared.Core.Helpers;

public static class SettingsHelper
{
    public static string GetSetting(string key, List<SettingDTO> settings)
    {
        // The first setting whose name matches exactly wins; a null list or no match gives null.
        var setting = settings?.Where(x => x.Name == key)?.FirstOrDefault();
        if (setting != null)
        {
            return setting.Value;
        }

        return null;
    }
}
