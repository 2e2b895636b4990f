/*
 * Reads lists of settings from the "Settings" controller through IPMSApiClient. GetAsync passes
 * the category as its own argument. GetCategoriesAsync instead joins category and subCategory with
 * a slash into a single argument, so ("Print", "Labels") is sent as "Print/Labels".
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Proxies
{
    public class SettingsProxy : ISettingsProxy
    {
        private readonly IPMSApiClient apiClient;
        private readonly string controller = "Settings";

        public SettingsProxy(IPMSApiClient apiClient)
        {
            this.apiClient = apiClient;
        }
        public async Task<List<SettingDTO>> GetAsync(string category, bool formSessionOnly = false)
        {
            var result = await this.apiClient.GetAsync<SettingDTO>(this.controller, category);
            return result;
        }

        /// <summary>
        /// A null or empty subCategory still leaves a trailing slash, so ("Print", "") becomes
        /// "Print/".
        /// </summary>
        public async Task<List<SettingDTO>> GetCategoriesAsync(string category, string subCategory, bool onlyFromSession = false)
        {
            var result = await this.apiClient.GetAsync<SettingDTO>(this.controller, $"{category}/{subCategory}");
            return result;
        }

        public Task SaveCategoryInSession(string category, string subCategory, List<SettingDTO> settings, bool useLocalStorage = false)
        {
            throw new NotImplementedException();
        }

        public void SetUseSessionStorage(bool useSessionStorage)
        {
            throw new NotImplementedException();
        }
    }
}
