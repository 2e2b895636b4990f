/*
 * Extends the DashboardTileDTO entity proxy with loading the tiles of one dashboard by its id,
 * with an optional culture code.
 */
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.DashboardModule.Interfaces;
public interface IDashboardTileProxy : IEntityProxy<DashboardTileDTO>
{
    public Task<List<DashboardTileDTO>?> GetForDashboardAsync(Guid dashboardId, string? cultureCode = null);
}
