/*
 * Proxy for dashboard tile templates that adds nothing beyond its DashboardTileTemplates route,
 * the client field and a constructor that passes the client to the base class.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DashboardModule.Interfaces;

namespace DORLELIO.Shared.DashboardModule.Proxies;

public class DashboardTileTemplateProxy : DORLELIOProxyBase<DashboardTileTemplateDTO>, IDashboardTileTemplateProxy, IEntityProxy<DashboardTileTemplateDTO>
{
    private readonly IPMSApiClient client;

    /// <summary>
    /// Route prefix for tile template calls made through this proxy.
    /// </summary>
    public override string Controller { get; set; } = "dashboard/DashboardTileTemplates";

    public DashboardTileTemplateProxy(IPMSApiClient client, ILogger<DashboardTileTemplateProxy> logger) : base(client)
    {
        this.client = client;
    }
}
