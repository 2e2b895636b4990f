/*
 * Manages the validity periods of articles through the remote masterdata/ArticleValidityPeriods
 * controller. The list and bulk-post methods both address article/{articleId}, and the post sends
 * the collection in one request. IsArticleValidAsync posts the DateTime itself as the request body
 * to valid/{articleId}. It is typed as a plain Task, so it gives no value back to its caller and
 * completes once the client call finishes.
 */
namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

/// <inheritdoc cref="IArticleValidityPeriodProxy"/>
public class ArticleValidityPeriodProxy : DORLELIOProxyBase<ArticleValidityPeriodDTO>, IArticleValidityPeriodProxy
{
    /// <summary>
    /// ILogger&lt;T&gt; tags this class's log entries with its own name as the category.
    /// </summary>
    private readonly ILogger<ArticleValidityPeriodProxy> logger;
    private readonly IPMSApiClient client;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "masterdata/ArticleValidityPeriods";

    /// <summary>
    /// Initializes a new instance of <see cref="ArticleValidityPeriodProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ArticleValidityPeriodProxy(IPMSApiClient client, ILogger<ArticleValidityPeriodProxy> logger) : base(client)
    {
        // The client is also passed to base(client) and is kept here for the article-specific
        // routes below.
        this.client = client;
        this.logger = logger;
    }

    /// <inheritdoc/>
    public async Task<List<ArticleValidityPeriodDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null) =>
        await client.GetForAsync<ArticleValidityPeriodDTO>(Controller, $"article/{articleId}");

    /// <inheritdoc/>
    public async Task<List<ArticleValidityPeriodDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleValidityPeriodDTO> articleValidityPeriodDTOs, string cultureCode = null) =>
        await client.PostForAsync<ArticleValidityPeriodDTO>(articleValidityPeriodDTOs, Controller, $"article/{articleId}");

    /// <inheritdoc/>
    public async Task IsArticleValidAsync(Guid articleId, DateTime date) =>
        await client.PostAsync<ArticleValidityPeriodDTO>(date, Controller, $"valid/{articleId}");
}
