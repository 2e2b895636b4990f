/*
 * Exposes salutation DTOs through the generic proxy base by supplying only a controller path and
 * handing the injected API client to the base constructor.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Salutations;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Salutations
{
    /// <summary>
    /// Proxy for salutations; all operations come from DORLELIOProxyBase on the "masterdata/Salutations"
    /// controller.
    /// </summary>
    public class SalutationProxy : DORLELIOProxyBase<SalutationDTO>, ISalutationProxy, IEntityProxy<SalutationDTO>
    {
        private readonly IPMSApiClient apiClient;

        /// <summary>
        /// Because this overrides the base property, base code that reads Controller gets this path
        /// through virtual dispatch.
        /// </summary>
        public override string Controller { get; set; } = "masterdata/Salutations";

        /// <summary>
        /// The same client instance goes to the base and is also kept in this class's own field.
        /// </summary>
        public SalutationProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }
    }
}
