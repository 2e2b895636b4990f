/*
 * Proxy for report summaries that adds a period query to the base calls. The query picks between
 * two routes under "reporting/Summaries", depending on whether an object type is given.
 */
using DORLELIO.Shared.Core.DTOs.ReportingModule.Summaries;
using DORLELIO.Shared.Core.Enums.ReportingModule;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.Shared.Models;
using DORLELIO.Shared.ReportingModule.Interfaces.Summaries;

namespace DORLELIO.Shared.ReportingModule.Proxies.Summaries
{
    public class SummaryProxy : DORLELIOProxyBase<SummaryDTO>, ISummaryProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "reporting/Summaries";

        public SummaryProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }

        /// <summary>
        /// start and end go into the path as they are. Example: categoryId c, start 100, end 200
        /// gives "period/c/100/200". Adding an objectType appends its enum name, such as
        /// "period/c/100/200/X".
        /// </summary>
        public async Task<List<SummaryDTO>> GetForPeriodAsync(Guid categoryId, long start, long end, ObjectType? objectType = null, string cultureCode = null)
        {
            if (objectType == null)
                return await apiClient.GetForAsync<SummaryDTO>(Controller, $"period/{categoryId}/{start}/{end}", cultureCode);
            return await apiClient.GetForAsync<SummaryDTO>(Controller, $"period/{categoryId}/{start}/{end}/{objectType}", cultureCode);
        }
    }
}
