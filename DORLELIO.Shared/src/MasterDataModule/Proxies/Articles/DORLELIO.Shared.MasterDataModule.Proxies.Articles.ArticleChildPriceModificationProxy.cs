/*
 * Reaches the remote masterdata/ArticleChildPriceModifications controller for the child price
 * modifications of one article, adding article-scoped routes to the generic base proxy. Each
 * method builds a sub-route from the article id and passes it with Controller to the injected
 * client, so changing Controller moves every call at once. GetByDateAsync writes the date in the
 * invariant sortable pattern yyyy-MM-ddTHH:mm:ss and URL-escapes it, so the colons travel as %3A.
 * The id argument is null because the route alone identifies the record.
 */
namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

/// <inheritdoc cref="IArticleChildPriceModificationProxy"/>
public class ArticleChildPriceModificationProxy : DORLELIOProxyBase<ArticleChildPriceModificationDTO>, IArticleChildPriceModificationProxy
{
    /// <summary>
    /// ILogger&lt;T&gt; gives this class's log entries its own category name.
    /// </summary>
    private readonly ILogger<ArticleChildPriceModificationProxy> logger;
    private readonly IPMSApiClient client;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "masterdata/ArticleChildPriceModifications";

    /// <summary>
    /// Initializes a new instance of <see cref="ArticleChildPriceModificationProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ArticleChildPriceModificationProxy(IPMSApiClient client, ILogger<ArticleChildPriceModificationProxy> logger) : base(client)
    {
        // The client goes to the base constructor and is also kept here, so the article routes use
        // the same instance as the inherited calls.
        this.client = client;
        this.logger = logger;
    }

    /// <inheritdoc/>
    public async Task<List<ArticleChildPriceModificationDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null) =>
        await client.GetForAsync<ArticleChildPriceModificationDTO>(Controller, $"article/{articleId}");

    /// <inheritdoc/>
    public async Task<List<ArticleChildPriceModificationDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleChildPriceModificationDTO> articleValidityPeriodDTOs, string cultureCode = null) =>
        await client.PostForAsync<ArticleChildPriceModificationDTO>(articleValidityPeriodDTOs, Controller, $"article/{articleId}");

    /// <inheritdoc/>
    public async Task<ArticleChildPriceModificationDTO> GetByDateAsync(Guid articleId, DateTime date, string cultureCode = null) =>
        await client.GetByIdAsync<ArticleChildPriceModificationDTO>(null, Controller, $"article/{articleId}/{Uri.EscapeDataString(date.ToString("s", System.Globalization.CultureInfo.InvariantCulture))}");

}
