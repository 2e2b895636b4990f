/*
 * Proxy for general settings that, beyond the inherited requests, saves a whole list of settings
 * in one post to the SaveAsync action under masterdata/GeneralSetting and returns the list the
 * server sends back.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.GeneralSettings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.GeneralSettings;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.GeneralSettings
{
    public class GeneralSettingProxy : DORLELIOProxyBase<GeneralSettingDTO>, IGeneralSettingProxy
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = "masterdata/GeneralSetting";

        public GeneralSettingProxy(
            IPMSApiClient client) : base(client)
        {
            this.client = client;
        }

        /// <summary>
        /// All settings go in a single request, so the server receives the list as one body rather
        /// than item by item.
        /// </summary>
        public async Task<List<GeneralSettingDTO>> SaveAsync(List<GeneralSettingDTO> generalSettings, string? cultureCode = null)
        {
            return await client.PostAsync<List<GeneralSettingDTO>>(generalSettings, Controller, "SaveAsync", cultureCode);
        }
    }
}
