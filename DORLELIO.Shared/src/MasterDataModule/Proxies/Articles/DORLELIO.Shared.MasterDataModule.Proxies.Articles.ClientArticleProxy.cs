namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

/// <inheritdoc cref="IClientArticleProxy"/>
public class ClientArticleProxy : IClientArticleProxy
{
    /// <summary>
    /// The logger uses ArticleProxy as its category, so entries from this class are grouped under
    /// that name.
    /// </summary>
    private readonly ILogger<ArticleProxy> logger;
    /// <summary>
    /// This class has no proxy base, so every call must go through this field.
    /// </summary>
    private readonly IPMSApiClient client;

    /// <summary>
    /// The controller route of the remote API
    /// </summary>
    public string Controller { get; set; } = "masterdata/ClientArticles";

    /// <summary>
    /// Initializes a new instance of <see cref="ClientArticleProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ClientArticleProxy(IPMSApiClient client, ILogger<ArticleProxy> logger)
    {
        // Unlike the other proxies, no base constructor receives this client.
        this.client = client;
        // The fast-booking route segment comes from nameof, so renaming the method changes the URL
        // it calls.
        this.logger = logger;
    }

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetForFastBooking(string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, nameof(GetForFastBooking), cultureCode);

}
