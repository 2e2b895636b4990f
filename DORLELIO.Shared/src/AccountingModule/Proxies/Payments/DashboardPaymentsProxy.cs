/*
 * Proxy for the accounting/dashboardpayments route. Its generic base calls are typed on
 * DebitorPaymentActionDTO, and it adds a date query that returns DashboardPaymentDTO rows.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Payments;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Payments;
public class DashboardPaymentsProxy: DORLELIOProxyBase<DebitorPaymentActionDTO>, IDashboardPaymentsProxy
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "accounting/dashboardpayments";

    public DashboardPaymentsProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<List<DashboardPaymentDTO>?> GetByDateAsync(DateOnly date, string? cultureCode = null)
    {
        // The path is only the date in yyyy-MM-dd form, with no action name, so the route is
        // accounting/dashboardpayments/<date>.
        var result = await client.GetForAsync<DashboardPaymentDTO>(Controller, $"{date.ToString("yyyy-MM-dd")}", cultureCode);
        return result;
    }
}
