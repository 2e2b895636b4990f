namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

/// <inheritdoc cref="IArticleListOptionProxy"/>
public class ArticleListOptionProxy : DORLELIOProxyBase<ArticleListOptionDTO>, IArticleListOptionProxy
{
    /// <summary>
    /// The client is kept here as well as in the base, so calls added later can reach the API
    /// directly.
    /// </summary>
    private readonly IPMSApiClient client;
    /// <summary>
    /// Nothing in this class writes to this logger yet. It is kept so its injection matches the
    /// other article proxies.
    /// </summary>
    private readonly ILogger<ArticleListOptionProxy> logger;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "masterdata/ArticleListOptions";

    /// <summary>
    /// Initializes a new instance of <see cref="ArticleListOptionProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ArticleListOptionProxy(IPMSApiClient client, ILogger<ArticleListOptionProxy> logger) : base(client)
    {
        // This is the same instance given to the base constructor, so inherited and local calls
        // share one client.
        this.client = client;
        this.logger = logger;
    }
}
