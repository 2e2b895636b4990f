/*
 * Proxy for debitor payment actions on accounting/DebitorPaymentActions. It adds a lookup of all
 * actions that belong to one payment amount.
 */
using DORLELIO.Shared.AccountingModule.Interfaces.Payments;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Payments;
public class DebitorPaymentActionProxy : DORLELIOProxyBase<DebitorPaymentActionDTO>, IDebitorPaymentActionProxy, IEntityProxy<DebitorPaymentActionDTO>
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "accounting/DebitorPaymentActions";

    public DebitorPaymentActionProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<List<DebitorPaymentActionDTO>?> GetByPaymentAmountIdAsync(Guid paymentAmountId, bool loadReferences = true, string? cultureCode = null)
    {
        // The path is GetByPaymentAmountId/{paymentAmountId}. The result can hold several actions
        // for the same payment amount.
        List<DebitorPaymentActionDTO>? results = await client.GetForAsync<DebitorPaymentActionDTO>(this.Controller, $"GetByPaymentAmountId/{paymentAmountId}", cultureCode);
        return results;
    }
}
