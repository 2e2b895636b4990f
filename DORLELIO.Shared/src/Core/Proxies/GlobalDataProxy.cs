/*
 * Fetches global data entries from the "GlobalData" controller through IPMSApiClient.
 * GetNationsAsync requests the nation list with one combined path argument, "GlobalData/Nations".
 * GetByKeyAsync passes the key and the controller name to GetByIdAsync as separate arguments and
 * returns a single entry.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Proxies
{
    public class GlobalDataProxy : IGlobalDataProxy
    {
        private readonly IPMSApiClient apiClient;
        private readonly string controller = "GlobalData";

        public GlobalDataProxy(IPMSApiClient apiClient)
        {
            this.apiClient = apiClient;
        }
        public GlobalDataDTO GetByKey(string key)
        {
            throw new NotImplementedException();
        }

        public async Task<List<GlobalDataDTO>> GetNationsAsync()
        {
            return await this.apiClient.GetAsync<GlobalDataDTO>($"{controller}/Nations");
        }

        public async Task<GlobalDataDTO> GetByKeyAsync(string key, bool renewInSession = false)
        {
            return await this.apiClient.GetByIdAsync<GlobalDataDTO>(key, this.controller);
        }
    }
}
