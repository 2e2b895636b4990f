/*
 * Proxy contract for dashboard tile templates, adding nothing to the generic entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.DashboardModule.Interfaces;

public interface IDashboardTileTemplateProxy : IEntityProxy<DashboardTileTemplateDTO>
{
}
