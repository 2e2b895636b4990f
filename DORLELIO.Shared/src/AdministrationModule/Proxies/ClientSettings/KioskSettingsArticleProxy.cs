using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.KioskClientSettings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings;

/// <summary>
/// Adds no members of its own; all calls for kiosk settings articles come from DORLELIOProxyBase using
/// this controller route.
/// </summary>
public class KioskSettingsArticleProxy : DORLELIOProxyBase<KioskSettingsArticleDTO>, IKioskSettingsArticleProxy
{
    public override string Controller { get; set; } = "Administration/KioskSettingsArticles";

    private readonly IPMSApiClient client;
    public KioskSettingsArticleProxy(IPMSApiClient client, ILogger<KioskSettingsArticleProxy> logger) : base(client) { this.client = client; }
}
