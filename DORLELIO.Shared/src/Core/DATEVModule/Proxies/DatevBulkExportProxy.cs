/*
 * Wraps the "DATEV/BulkExport" route of the API client for bulk export log records. One method
 * posts a log DTO to the CheckAllreadySent action. The other posts it to the controller route
 * itself. Both return the DTO the server answers with.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.DTOs.DATEVModule;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DATEVModule.Interfaces;
using DORLELIO.Shared.DATEVModule.Proxies;

namespace DORLELIO.Shared.Core.DATEVModule.Proxies
{
    internal class DatevBulkExportProxy : DORLELIOProxyBase<BulkExportLogDTO>, IDatevBulkExportProxy
    {
        private readonly IPMSApiClient apiClient;
        private readonly ILogger<DatevAuthProxy> logger;

        public override string Controller { get; set; } = "DATEV/BulkExport";

        public DatevBulkExportProxy(IPMSApiClient apiClient,
            ILogger<DatevAuthProxy> logger) : base(apiClient)
        {
            this.apiClient = apiClient;
            this.logger = logger;
        }

        public async Task<BulkExportLogDTO> CheckAllreadySent(BulkExportLogDTO entityDTO)
        {
            // The action name is passed as the third argument, so the request goes to the
            // CheckAllreadySent action below the controller route rather than to the route itself.
            return await apiClient.PostAsync<BulkExportLogDTO>(entityDTO, Controller, "CheckAllreadySent");
        }

        public async Task<BulkExportLogDTO> SaveAsync(BulkExportLogDTO entityDTO, string cultureCode = null)
        {
            // Posts to the bare controller route, the same target the base proxy is configured
            // with.
            return await apiClient.PostAsync<BulkExportLogDTO>(entityDTO, Controller);
        }
    }
}
