/*
 * Looks up named values in SettingDTO lists and builds such lists from configuration sections.
 * Entries are found by name, and one overload converts path values to the platform's separators.
 * One builder flattens a section into a single "default" list, and the other keeps a separate list
 * for each child section.
 */
using Microsoft.Extensions.Configuration;
using DORLELIO.Shared.Core.Models;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.WebAPI.Shared.Helpers.File
{
    public static class SettingsHelper
    {
        public static string GetSetting(string key, List<SettingDTO> settings)
        {
            // Takes the first entry whose name matches exactly and case-sensitively, or returns
            // null when there is no match.
            var rslt = settings.Where(x => x.Name == key).FirstOrDefault();
            if (rslt != null)
            {
                return rslt.Value;
            }
            return null;
        }

        public static string GetSetting(string key, List<SettingDTO> settings, bool isPath)
        {
            if (!isPath)
                return SettingsHelper.GetSetting(key, settings);

            // Both slash kinds become the platform separator, so "img\\thumbs/a" becomes
            // "img/thumbs/a" on Linux. The key must exist here, because the lookup result is used
            // directly.
            return SettingsHelper.GetSetting(key, settings).Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar);
        }

        public static List<SettingDTO> GetDefaultUploadSettings(IConfiguration config, string section)
        {
            var settings = new List<SettingDTO>();
            var uploadSection = config.GetSection(section).GetChildren();
            if (uploadSection == null)
            {
                return settings;
            }
            foreach (var uploadType in uploadSection)
            {
                // AsEnumerable yields the child section itself and all its descendants, each with
                // a full path such as "Upload:Images:MaxSize".
                var uploadSettings = uploadType.AsEnumerable().ToList();
                foreach (var uploadSetting in uploadSettings)
                {
                    // Index 1 is the second path segment. For a single-level section this is the
                    // child's own key, so "Upload:Images:MaxSize" gives the name "Images".
                    var key = uploadSetting.Key.ToString().Split(":")[1];
                    var value = uploadSetting.Value;
                    // A new instance is created for every entry, so each list item keeps its own
                    // name and value.
                    var setting = new SettingDTO();
                    setting.Category = "default";
                    setting.Name = key;
                    setting.Value = value;
                    settings.Add(setting);
                }
            }
            return settings;
        }


        public static Dictionary<string, List<SettingDTO>> GetImageScaleSettings(IConfiguration config, string section)
        {
            var settings = new Dictionary<string, List<SettingDTO>>();
            var uploadSection = config.GetSection(section).GetChildren();
            if (uploadSection == null)
            {
                return settings;
            }
            foreach (var uploadType in uploadSection)
            {
                var key = uploadType.Key.ToString();
                // Every child key gets a list, even if none of its entries qualify below.
                settings.Add(uploadType.Key.ToString(), new List<SettingDTO>());
                var uploadSettings = uploadType.AsEnumerable().ToList();
                foreach (var uploadSetting in uploadSettings)
                {
                    var keys = uploadSetting.Key.ToString().Split(":");
                    // Only paths of the form section:child:setting are kept. With
                    // "Scale:Thumb:Width", the setting lands in list "Thumb" under the name
                    // "Width". The child's own entry and deeper paths are skipped.
                    if (keys.Count() == 3)
                    {
                        var s = new SettingDTO();
                        s.Name = keys[2];
                        s.Value = uploadSetting.Value;
                        settings[key].Add(s);
                    }
                }
            }
            return settings;
        }
    }
}
