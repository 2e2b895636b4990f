/*
 * Connects template DTOs to the generic proxy base under the "masterdata/Templates" path, taking
 * an API client and a typed logger from dependency injection.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule; using DORLELIO.Shared.Core.DTOs.MasterDataModule.Shareds;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Shareds;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Shareds
{
    /// <summary>
    /// Proxy for templates; all operations are inherited from DORLELIOProxyBase.
    /// </summary>
    public class TemplateProxy : DORLELIOProxyBase<TemplateDTO>, ITemplateProxy, IEntityProxy<TemplateDTO>
    {
        private readonly IPMSApiClient apiClient;
        private readonly ILogger<TemplateProxy> logger;
        /// <summary>
        /// Through virtual dispatch, this is the value the base gets whenever it reads Controller.
        /// </summary>
        public override string Controller { get; set; } = "masterdata/Templates";

        /// <summary>
        /// Both arguments come from the container, and the client is also passed up to the base
        /// constructor.
        /// </summary>
        public TemplateProxy(IPMSApiClient apiClient, ILogger<TemplateProxy> logger) : base(apiClient)
        {
            this.apiClient = apiClient;
            this.logger = logger;
        }
    }
}
