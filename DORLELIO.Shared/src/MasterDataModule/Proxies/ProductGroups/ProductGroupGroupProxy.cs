/*
 * Exposes product group groups only through the operations inherited from DORLELIOProxyBase. The
 * class itself only sets the Controller route and hands the client to the base constructor. Being
 * internal, it is reached from outside its assembly only through IProductGroupGroupProxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.ProductGroups;
using Microsoft.Extensions.Logging;

namespace DORLELIO.Shared.MasterDataModule.Proxies.ProductGroups
{
    internal class ProductGroupGroupProxy : DORLELIOProxyBase<ProductGroupGroupDTO>, IProductGroupGroupProxy
    {
        private readonly IPMSApiClient client;
        private readonly ILogger<ProductGroupGroupProxy> logger;

        public override string Controller { get; set; } = $"masterdata/ProductGroupGroups";

        public ProductGroupGroupProxy(IPMSApiClient client, ILogger<ProductGroupGroupProxy> logger)
            : base(client)
        {
            this.client = client;
            this.logger = logger;
        }
    }
}
