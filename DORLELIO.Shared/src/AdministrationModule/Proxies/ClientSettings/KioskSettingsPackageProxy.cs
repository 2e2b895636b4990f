using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings.KioskClientSettings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AdministrationModule.Proxies.ClientSettings
{
    /// <summary>
    /// Adds no members of its own; calls for kiosk settings packages rely on DORLELIOProxyBase and this
    /// controller route.
    /// </summary>
    public class KioskSettingsPackageProxy : DORLELIOProxyBase<KioskSettingsPackageDTO>, IKioskSettingsPackageProxy
    {
        public override string Controller { get; set; } = "Administration/KioskSettingsPackages";

        private readonly IPMSApiClient client;
        public KioskSettingsPackageProxy(IPMSApiClient client, ILogger<KioskSettingsPackageProxy> logger) : base(client) { this.client = client; }
    }
}
