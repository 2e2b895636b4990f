/*
 * Proxy for dashboard tiles whose own call fetches one dashboard's tiles under the DashboardTiles
 * route, with an optional culture code.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DashboardModule.Interfaces;

namespace DORLELIO.Shared.DashboardModule.Proxies;

public class DashboardTileProxy : DORLELIOProxyBase<DashboardTileDTO>, IDashboardTileProxy, IEntityProxy<DashboardTileDTO>
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "dashboard/DashboardTiles";

    public DashboardTileProxy(IPMSApiClient client, ILogger<DashboardTileProxy> logger) : base(client)
    {
        this.client = client;
    }

    public async Task<List<DashboardTileDTO>> GetForDashboardAsync(Guid dashboardId, string? cultureCode = null)
    {
        // The dashboard id follows "tiles" in the path, so a single request returns all tiles of
        // that dashboard as a list.
        return await client.GetForAsync<DashboardTileDTO>(Controller, $"tiles/{dashboardId}", cultureCode);
    }
}
