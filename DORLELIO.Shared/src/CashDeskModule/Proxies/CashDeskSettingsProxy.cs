/*
 * Calls the PMS API for cash desk settings; the base class receives the same client and the
 * controller path, and this class adds a query for active settings.
 */
using DORLELIO.Shared.CashDeskModule.Interfaces;
using DORLELIO.Shared.Core.DTOs.CashDeskModule.Settings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.CashDeskModule.Proxies;
public class CashDeskSettingsProxy(IPMSApiClient apiClient) : DORLELIOProxyBase<CashDeskSettingDTO>(apiClient), ICashDeskSettingsProxy
{
    public override string Controller { get; set; } = "cashdesk/CashDeskSettings";

    private readonly IPMSApiClient apiClient = apiClient;

    public async Task<IEnumerable<CashDeskSettingDTO>> GetActiveAsync(bool loadReferences = false, string cultureCode = null)
    {
        // Uses GetAsync on the GetActive action under Controller, passing the reference-loading
        // flag and culture code through.
        return await apiClient.GetAsync<CashDeskSettingDTO>(Controller, "GetActive", loadReferences: loadReferences, cultureCode: cultureCode);
    }
}
