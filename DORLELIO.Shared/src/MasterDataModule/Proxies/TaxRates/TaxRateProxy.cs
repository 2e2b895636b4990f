/*
 * Extends the generic tax-rate proxy with article-scoped reads and writes, a rate lookup by date
 * and a save, all on the "masterdata/TaxRates" path. Route suffixes are built here by string
 * interpolation and handed to the API client.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Salutations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.TaxRates;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.TaxRates;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.TaxRates;

public class TaxRateProxy : DORLELIOProxyBase<TaxRateDTO>, ITaxRateProxy, IEntityProxy<TaxRateDTO>
{
    public override string Controller { get; set; } = "masterdata/TaxRates";

    private readonly IPMSApiClient client;

    public TaxRateProxy(IPMSApiClient client) : base(client)
    {

        this.client = client;
    }


    public async Task<List<TaxRateDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null)
    {
        // The Guid is interpolated in its default hyphenated form, so the suffix is "article/"
        // followed by the 36-character id.
        return await client.GetForAsync<TaxRateDTO>(Controller, $"article/{articleId}", cultureCode);
    }

    public async Task PostForArticleAsync(Guid articleId, IEnumerable<Guid> taxRatesIds, string cultureCode = null)
    {
        // The id collection becomes the request body, and the caller gets no result back.
        await client.PostForAsync<TaxRateDTO>(taxRatesIds, Controller, $"article/{articleId}", cultureCode);
    }

    public async Task<decimal> GetRateByDateAsync(string date)
    {
        // The date string goes into the route exactly as given, with no parsing or formatting
        // here. A null id is passed, and the reply is read as a decimal rate.
        return await client.GetByIdAsync<decimal>(null, Controller, $"date/{date}", true);
    }
    public async Task<TaxRateDTO> SaveAsync(TaxRateDTO entityDTO, string cultureCode = null)
    {
        return await client.PostAsync<TaxRateDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);
    }
}
