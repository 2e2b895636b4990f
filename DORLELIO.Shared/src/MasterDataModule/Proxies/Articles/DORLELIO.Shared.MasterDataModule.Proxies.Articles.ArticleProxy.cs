/*
 * Fetches and saves articles through the remote masterdata/Articles controller. Each method adds
 * its own sub-route to Controller and passes cultureCode on to the injected client. Filtered lists
 * come from id-based routes such as package/{id}, productGroup/{id} and rateAdjustment/{id}.
 * SaveAsync posts one article to the SaveAsync route and returns the client's result. Several
 * routes are built with nameof, so the URL segment equals the method name: renaming
 * GetForFastBooking, GetForTouristTax, GetArticlesForIBE or GetForFastBookingByFastBookingInterval
 * changes the endpoint it calls.
 */
namespace DORLELIO.Shared.MasterDataModule.Proxies.Articles;

using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

/// <inheritdoc cref="IArticleProxy"/>
public class ArticleProxy : DORLELIOProxyBase<ArticleDTO>, IArticleProxy
{
    private readonly ILogger<ArticleProxy> logger;
    /// <summary>
    /// The base class gets its own copy of this client; this field lets the custom routes call
    /// GetForAsync and PostAsync directly. GetAllArticleNumbers uses it with int as the element
    /// type, so that list holds bare numbers rather than DTOs.
    /// </summary>
    private readonly IPMSApiClient client;

    /// <inheritdoc/>
    public override string Controller { get; set; } = "masterdata/Articles";

    /// <summary>
    /// Initializes a new instance of <see cref="ArticleProxy"/>
    /// </summary>
    /// <param name="client">A client for communication with the remote API</param>
    /// <param name="logger">The <see cref="ILogger"/> for logging in this proxy</param>
    public ArticleProxy(IPMSApiClient client, ILogger<ArticleProxy> logger) : base(client)
    {
        // GetForFastBookingByFastBookingInterval joins the interval onto the route without
        // escaping, so the caller must supply a value that is valid as a single path segment. A
        // value containing a slash would add another segment to the URL.
        this.client = client;
        this.logger = logger;
    }

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetCurrentlyValidAsync(string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, "valid", cultureCode);

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetForPackageAsync(Guid packageId, string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, $"package/{packageId}", cultureCode);

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetForProductGroupAsync(Guid productGroupId, string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, $"productGroup/{productGroupId}", cultureCode);

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetForRateAdjustmentAsync(Guid rateAdjustmentId, string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, $"rateAdjustment/{rateAdjustmentId}", cultureCode);

    /// <inheritdoc/>
    public async Task<ArticleDTO> SaveAsync(ArticleDTO articleDTO, string cultureCode = null) =>
        await client.PostAsync<ArticleDTO>(articleDTO, Controller, "SaveAsync", cultureCode);

    /// <inheritdoc/>
    public async Task<List<int>> GetAllArticleNumbers(string cultureCode = null) =>
        await client.GetForAsync<int>(Controller, "GetAllArticleNumbers", cultureCode);

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetForFastBooking(string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, nameof(GetForFastBooking), cultureCode);

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetForTouristTax(string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, nameof(GetForTouristTax), cultureCode);

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetForFastBookingByFastBookingInterval(string fastBookingInterval, string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, nameof(GetForFastBookingByFastBookingInterval) + "/" + fastBookingInterval, cultureCode);

    /// <inheritdoc/>
    public async Task<List<ArticleDTO>> GetArticlesForIBE(string cultureCode = null) =>
        await client.GetForAsync<ArticleDTO>(Controller, nameof(GetArticlesForIBE), cultureCode);

}
