/*
 * Proxy for expenditure articles that adds two requests to those inherited from DORLELIOProxyBase,
 * both sent through the injected API client under the Controller prefix. One reads the list of all
 * article numbers; the other posts a single article to the SaveAsync action and returns the DTO
 * the server answers with.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ExpenditureArticles;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.ExpenditureArticles;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.ExpenditureArticles
{
    public class ExpenditureArticleProxy : DORLELIOProxyBase<ExpenditureArticleDTO>, IExpenditureArticleProxy
    {
        private readonly IPMSApiClient client;
        private readonly ILogger<ExpenditureArticleProxy> logger;

        public override string Controller { get; set; } = "masterdata/ExpenditureArticles";

        public ExpenditureArticleProxy(
            IPMSApiClient client,
            ILogger<ExpenditureArticleProxy> logger) : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<List<int>> GetAllExpenditureArticleNumbers(string? cultureCode = null)
        {
            // Reads a list of integers from the GetAllExpenditureArticleNumbers action and passes
            // the optional culture code along.
            var result = await client.GetForAsync<int>(Controller, $"GetAllExpenditureArticleNumbers", cultureCode);

            return result;
        }

        /// <summary>
        /// The returned DTO is the server's answer, not the object that was passed in.
        /// </summary>
        public async Task<ExpenditureArticleDTO> SaveAsync(ExpenditureArticleDTO entityDTO, string? cultureCode = null)
        {
            var result = await client.PostAsync<ExpenditureArticleDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
            return result;
        }
    }
}
