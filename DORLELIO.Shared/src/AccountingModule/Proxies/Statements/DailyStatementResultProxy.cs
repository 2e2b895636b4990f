/*
 * Proxy for daily statement results. Generic calls are inherited on the
 * Accounting/DailyStatementResults route. It adds a query for the last day's results.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AccountingModule.Interfaces.Statements;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;
using DORLELIO.Shared.Core.Enums.AccountingModule.Statements;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Statements;
/// <summary>
/// Proxy for the daily statement results endpoint. Calls not defined here are inherited from
/// DORLELIOProxyBase, which routes them to Controller.
/// </summary>
public class DailyStatementResultProxy : DORLELIOProxyBase<DailyStatementResultDTO>, IDailyStatementResultProxy, IEntityProxy<DailyStatementResultDTO>
{
    private readonly IPMSApiClient apiClient;
    private readonly ILogger<DailyStatementResultProxy> logger;

    public override string Controller { get; set; } = "Accounting/DailyStatementResults";

    public DailyStatementResultProxy(IPMSApiClient apiClient, ILogger<DailyStatementResultProxy> logger) : base(apiClient)
    {
        this.apiClient = apiClient;
        this.logger = logger;
    }

    public async Task<List<DailyStatementResultDTO>> GetForLastDayAsync(bool loadReferences = false, string cultureCode = null)
    {
        // GETs the "lastday" action with skip and take both null, so no paging is requested. The
        // loadReferences and cultureCode arguments are passed through.
        var result = await apiClient.GetAsync<DailyStatementResultDTO>(this.Controller, "lastday", null, null, loadReferences, cultureCode);

        return result;
    }

}
