/*
 * Ties traces-template DTOs to the generic proxy base under the "masterdata/TracesTemplates" path.
 * The constructor only forwards the API client to the base.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Proxies
{
    public class TracesTemplateProxy : DORLELIOProxyBase<TracesTemplateDTO>, ITracesTemplateProxy, IEntityProxy<TracesTemplateDTO>
    {

        /// <summary>
        /// The base gets this path through virtual dispatch.
        /// </summary>
        public override string Controller { get; set; } = "masterdata/TracesTemplates";

        public TracesTemplateProxy(IPMSApiClient apiClient, ILogger<TracesTemplateProxy> logger) : base(apiClient)
        {

        }
    }
}
