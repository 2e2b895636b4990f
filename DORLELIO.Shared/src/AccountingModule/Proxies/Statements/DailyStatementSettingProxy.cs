/*
 * Proxy for daily statement settings on accounting/DailyStatementSettings. It adds a save call on
 * top of the inherited entity calls.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AccountingModule.Interfaces.Statements;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Statements;
public class DailyStatementSettingProxy : DORLELIOProxyBase<DailyStatementSettingDTO>, IDailyStatementSettingProxy, IEntityProxy<DailyStatementSettingDTO>
{
    private readonly IPMSApiClient apiClient;
    private readonly ILogger<DailyStatementSettingProxy> logger;

    public override string Controller { get; set; } = "accounting/DailyStatementSettings";

    public DailyStatementSettingProxy(IPMSApiClient apiClient, ILogger<DailyStatementSettingProxy> logger) : base(apiClient)
    {
        this.apiClient = apiClient;
        this.logger = logger;
    }

    public async Task<DailyStatementSettingDTO> SaveAsync(DailyStatementSettingDTO entityDTO, string cultureCode = null)
    {
        // Posts the setting to the fixed action "SaveAsync" and returns the DTO the server sends
        // back, which callers should use in place of the one they sent.
        var result = await apiClient.PostAsync<DailyStatementSettingDTO>(entityDTO, this.Controller, "SaveAsync", cultureCode);
        return result;
    }

}
