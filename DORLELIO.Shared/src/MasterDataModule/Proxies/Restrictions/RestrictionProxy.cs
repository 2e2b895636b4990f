/*
 * Wraps the "masterdata/Restrictions" controller with a save call and one query for restrictions
 * in a date range, filtered by category and an optional source code.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Restrictions;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Restrictions;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Restrictions;

public class RestrictionProxy : DORLELIOProxyBase<RestrictionDTO>, IRestrictionProxy
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "masterdata/Restrictions";


    public RestrictionProxy(IPMSApiClient client)
        : base(client)
    {
        this.client = client;
    }

    /// <summary>
    /// Dates are formatted as yyyy-MM-dd with the invariant culture, so the route does not change
    /// with the thread culture and any time of day is dropped. A null sourceCodeId leaves the query
    /// value empty. The request is a POST with no body.
    /// </summary>
    public async Task <List<RestrictionDTO>?> ExistsRestrictionsForDateRange(DateTime startDate, DateTime endDate, Guid categoryId, Guid? sourceCodeId)
    {
        return await client.PostForAsync<RestrictionDTO>(null, Controller, $"restriction/{startDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}/{endDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}/{categoryId}?sourceCodeId={sourceCodeId}", null);
    }

    public async Task<RestrictionDTO> SaveAsync(RestrictionDTO entity, string? cultureCode = default)
    {
        return await client.PostAsync<RestrictionDTO>(entity, Controller, "SaveAsync", cultureCode: cultureCode);
    }
}
