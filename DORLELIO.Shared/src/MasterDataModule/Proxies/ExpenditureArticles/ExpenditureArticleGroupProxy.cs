/*
 * Gives client code a typed proxy for expenditure article groups: it hands the shared API client
 * to DORLELIOProxyBase and names the route prefix, adding no requests of its own.
 */
using System.Net.Http;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ExpenditureArticles;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.ExpenditureArticles;

namespace DORLELIO.Shared.MasterDataModule.Proxies.ExpenditureArticles
{
    public class ExpenditureArticleGroupProxy : DORLELIOProxyBase<ExpenditureArticleGroupDTO>, IExpenditureArticleGroupProxy
    {
        private readonly Microsoft.Extensions.Logging.ILogger<ExpenditureArticleGroupProxy> logger;
        private readonly IPMSApiClient client;

        /// <summary>
        /// Route prefix for expenditure article groups on the server; it is settable, so one
        /// instance can be pointed at another route.
        /// </summary>
        public override string Controller { get; set; } = "masterdata/ExpenditureArticleGroups";

        public ExpenditureArticleGroupProxy(
            IPMSApiClient client) : base(client)
        {
            this.client = client;
        }
    }
}
