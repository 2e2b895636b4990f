/*
 * Proxy for report dispatch entries. It adds preference-scoped read and write calls to the base
 * behaviour, and both target the route "reporting/Dispatchs/preference/{id}".
 */
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReportingModule.Interfaces.Preferences;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.ReportingModule.Proxies.Preferences
{
    public class DispatchProxy : DORLELIOProxyBase<DispatchDTO>, IDispatchProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "reporting/Dispatchs";

        public DispatchProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        /// <summary>
        /// For example, an id of 1f2e… requests "preference/1f2e…" under Controller. The list comes
        /// back from GetForAsync, and cultureCode is not passed on.
        /// </summary>
        public async Task<List<DispatchDTO>> GetForPreferenceAsync(Guid preferenceId, string cultureCode = null)
        {
            return await apiClient.GetForAsync<DispatchDTO>(Controller, $"preference/{preferenceId}", null);
        }

        /// <summary>
        /// Sends the whole list in one post to the same preference path and returns the list from
        /// the response. cultureCode is not passed on here either.
        /// </summary>
        public async Task<List<DispatchDTO>> PostForPreferenceAsync(Guid preferenceId, List<DispatchDTO> dispatchs, string cultureCode = null)
        {
            return await apiClient.PostForAsync<DispatchDTO>(dispatchs, Controller, $"preference/{preferenceId}", null);
        }
    }
}
