namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

/// <inheritdoc cref="IArticleTraceProxy"/>
public class ArticleTraceProxy : DORLELIOProxyBase<ArticleTraceDTO>, IArticleTraceProxy
{
    /// <summary>
    /// Both calls below address traces by article through an "article/{articleId}" segment under
    /// Controller.
    /// </summary>
    private readonly IPMSApiClient client;
    /// <summary>
    /// Held for this proxy's logging, with this proxy as its category type.
    /// </summary>
    private readonly ILogger<ArticleTraceProxy> logger;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "masterdata/ArticleTraces";

    /// <summary>
    /// Initializes a new instance of <see cref="ArticleTraceProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ArticleTraceProxy(IPMSApiClient client, ILogger<ArticleTraceProxy> logger) : base(client)
    {
        // The same instance goes to the base constructor, so inherited and article-scoped calls
        // share one client.
        this.client = client;
        // Nothing in this class writes to this logger yet. It is kept so its injection matches the
        // other article proxies.
        this.logger = logger;
    }

    /// <inheritdoc/>
    public async Task<List<ArticleTraceDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null) =>
        await client.GetForAsync<ArticleTraceDTO>(Controller, $"article/{articleId}");

    /// <inheritdoc/>
    public async Task<List<ArticleTraceDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleTraceDTO> articleTraceDTOs, string cultureCode = null) =>
        await client.PostForAsync<ArticleTraceDTO>(articleTraceDTOs, Controller, $"article/{articleId}");
}
