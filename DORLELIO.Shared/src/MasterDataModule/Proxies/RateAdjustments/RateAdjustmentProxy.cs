/*
 * Looks up rate adjustments by article or by package, adding these two reads to the operations
 * inherited from DORLELIOProxyBase. Each read builds a route segment from the owner kind and its
 * id, then fetches through the client's GetForAsync with the Controller route.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RateAdjustments;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.RateAdjustments;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.RateAdjustments
{
    public class RateAdjustmentProxy : DORLELIOProxyBase<RateAdjustmentDTO>, IRateAdjustmentProxy, IEntityProxy<RateAdjustmentDTO>
    {
        private readonly IPMSApiClient client;

        public override string Controller { get; set; } = $"masterdata/RateAdjustments";

        public RateAdjustmentProxy(IPMSApiClient client) : base(client)
        {
            this.client = client;
        }

        public async Task<List<RateAdjustmentDTO>> GetForArticleAsync(Guid articleId, string? cultureCode = null)
        {

            // The Guid is written in its default hyphenated 36-character form after article/, and
            // the package read follows the same shape.
            return await client.GetForAsync<RateAdjustmentDTO>(Controller, $"article/{articleId}", cultureCode);

        }

        public async Task<List<RateAdjustmentDTO>> GetForPackageAsync(Guid packageId, string? cultureCode = null)
        {

            return await client.GetForAsync<RateAdjustmentDTO>(Controller, $"package/{packageId}", cultureCode);
        }
    }
}
