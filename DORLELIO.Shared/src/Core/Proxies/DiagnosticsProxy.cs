/*
 * Checks whether the API is reachable through the shared IPMSApiClient, always addressing the
 * "Diagnostics" controller and its "IsAlive" action. IsAliveAsync sends a POST with a null payload
 * and returns the client's result unchanged. GetAliveAsync sends a GET instead and takes the first
 * item of the returned list.
 */
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using System.Linq;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.Core.Proxies
{
    public class DiagnosticsProxy : IDiagnosticsProxy
    {
        private readonly IPMSApiClient apiClient;
        private readonly string controller = "Diagnostics";

        public DiagnosticsProxy(IPMSApiClient apiClient)
        {
            this.apiClient = apiClient;
        }
        public async Task<DORLELIOResult> IsAliveAsync()
        {
            return await apiClient.PostAsync<DORLELIOResult>(null, this.controller, "IsAlive");
        }

        public async Task<DORLELIOResult> GetAliveAsync()
        {
            var result = await apiClient.GetAsync<DORLELIOResult>(this.controller, "IsAlive");
            // An empty result list maps to a failed DORLELIOResult rather than null.
            return result.FirstOrDefault() ?? DORLELIOResult.Fail();
        }
    }
}
