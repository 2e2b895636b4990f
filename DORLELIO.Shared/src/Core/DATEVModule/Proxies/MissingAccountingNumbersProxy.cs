/*
 * Reads and updates missing DATEV accounting-number entries through the API client at the
 * "DATEV/MissingAccountingNumbers" route. Unlike the other proxies here, it implements its
 * interface directly, without the shared proxy base. For that reason the route lives in its own
 * Controller property, and each call hands the route to the client explicitly.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DATEVModule.Interfaces;
using DORLELIO.Shared.Core.Shared.DTOs.DATEVModule.AccountingNumbers;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.Core.DATEVModule.Proxies
{
    internal class MissingAccountingNumbersProxy : IMissingAccountingNumbersProxy
    {
        private readonly IPMSApiClient apiClient;
        private readonly ILogger<MissingAccountingNumbersProxy> logger;
        public string Controller { get; set; } = "DATEV/MissingAccountingNumbers";

        public MissingAccountingNumbersProxy(IPMSApiClient apiClient,
            ILogger<MissingAccountingNumbersProxy> logger)
        {
            this.apiClient = apiClient;
            this.logger = logger;
        }

        public async Task<List<MissingAccountingNumberDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
        {
            // Requests the list with only the controller route.
            return await apiClient.GetAsync<MissingAccountingNumberDTO>(Controller);
        }

        public async Task<List<MissingAccountingNumberDTO>> PutAsync(List<MissingAccountingNumberDTO> entities)
        {
            // Sends the edited entries in one PUT request and returns the list the server sends
            // back.
            return await apiClient.PutForAsync<MissingAccountingNumberDTO>(entities, Controller);
        }
    }
}
