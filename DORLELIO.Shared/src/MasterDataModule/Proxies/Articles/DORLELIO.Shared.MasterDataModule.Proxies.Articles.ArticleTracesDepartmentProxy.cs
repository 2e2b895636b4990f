namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;
using System.Collections.Generic;

/// <inheritdoc cref="IArticleTracesDepartmentProxy"/>
public class ArticleTracesDepartmentProxy : DORLELIOProxyBase<ArticleTracesDepartmentDTO>, IArticleTracesDepartmentProxy
{
    /// <summary>
    /// The call below addresses departments by trace through a "trace/{traceId}" segment rather
    /// than by article.
    /// </summary>
    private readonly IPMSApiClient client;
    /// <summary>
    /// Held for this proxy's logging, with this proxy as its category type.
    /// </summary>
    private readonly ILogger<ArticleTracesDepartmentProxy> logger;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "masterdata/ArticleTracesDepartments";

    /// <summary>
    /// Initializes a new instance of <see cref="ArticleTracesDepartmentProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ArticleTracesDepartmentProxy(IPMSApiClient client, ILogger<ArticleTracesDepartmentProxy> logger) : base(client)
    {
        // The same instance goes to the base constructor, so inherited calls and the trace-scoped
        // call share one client.
        this.client = client;
        // Nothing in this class writes to this logger yet. It is kept so its injection matches the
        // other article proxies.
        this.logger = logger;
    }

    /// <inheritdoc/>
    public async Task<List<ArticleTracesDepartmentDTO>> GetForTraceAsync(Guid traceId, string cultureCode = null) =>
        await client.GetForAsync<ArticleTracesDepartmentDTO>(Controller, $"trace/{traceId}");
}
