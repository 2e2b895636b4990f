/*
 * Works with the time and price modifications of a single article through the remote
 * masterdata/ArticleTimeAndPriceModifications controller. Listing and bulk posting both target
 * article/{articleId}. The post sends the whole collection in one request and returns the list the
 * client hands back. GetByDateAsync finds one modification by appending the date to the route. The
 * date is written in the invariant sortable form yyyy-MM-ddTHH:mm:ss so it does not vary with the
 * thread culture, then escaped with Uri.EscapeDataString so the colons become %3A. Null goes in as
 * the id because the path already carries the key.
 */
namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

/// <inheritdoc cref="IArticleTimeAndPriceModificationProxy"/>
public class ArticleTimeAndPriceModificationProxy : DORLELIOProxyBase<ArticleTimeAndPriceModificationDTO>, IArticleTimeAndPriceModificationProxy
{
    private readonly ILogger<ArticleTimeAndPriceModificationProxy> logger;
    private readonly IPMSApiClient client;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "masterdata/ArticleTimeAndPriceModifications";

    /// <summary>
    /// Initializes a new instance of <see cref="ArticleTimeAndPriceModificationProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ArticleTimeAndPriceModificationProxy(IPMSApiClient client, ILogger<ArticleTimeAndPriceModificationProxy> logger) : base(client)
    {
        // The same client instance also backs the base class through base(client), so both sets of
        // calls share it.
        this.client = client;
        this.logger = logger;
    }

    /// <inheritdoc/>
    public async Task<List<ArticleTimeAndPriceModificationDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null) =>
        await client.GetForAsync<ArticleTimeAndPriceModificationDTO>(Controller, $"article/{articleId}");

    /// <inheritdoc/>
    public async Task<List<ArticleTimeAndPriceModificationDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleTimeAndPriceModificationDTO> articleValidityPeriodDTOs, string cultureCode = null) =>
        await client.PostForAsync<ArticleTimeAndPriceModificationDTO>(articleValidityPeriodDTOs, Controller, $"article/{articleId}");

    /// <inheritdoc/>
    public async Task<ArticleTimeAndPriceModificationDTO> GetByDateAsync(Guid articleId, DateTime date, string cultureCode = null) =>
        await client.GetByIdAsync<ArticleTimeAndPriceModificationDTO>(null, Controller, $"article/{articleId}/{Uri.EscapeDataString(date.ToString("s", System.Globalization.CultureInfo.InvariantCulture))}");

}
