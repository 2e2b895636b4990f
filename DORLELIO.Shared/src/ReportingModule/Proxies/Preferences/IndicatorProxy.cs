/*
 * Proxy for report indicators. It sets only the route "reporting/Indicators" and inherits every
 * call from the shared proxy base.
 */
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReportingModule.Interfaces.Preferences;

namespace DORLELIO.Shared.ReportingModule.Proxies.Preferences
{
    public class IndicatorProxy : DORLELIOProxyBase<IndicatorDTO>, IIndicatorProxy
    {
        private readonly IPMSApiClient apiClient;
        public override string Controller { get; set; } = "reporting/Indicators";

        public IndicatorProxy(IPMSApiClient apiClient) : base(apiClient)
        {
            this.apiClient = apiClient;
        }
    }
}
