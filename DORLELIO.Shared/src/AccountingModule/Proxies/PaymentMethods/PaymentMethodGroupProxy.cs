using DORLELIO.Shared.AccountingModule.Interfaces.PaymentMethods;
using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.PaymentMethods;
/// <summary>
/// Proxy for payment method groups. It adds no calls of its own, so every operation comes from
/// DORLELIOProxyBase.
/// </summary>
public class PaymentMethodGroupProxy : DORLELIOProxyBase<PaymentMethodGroupDTO>, IPaymentMethodGroupProxy, IEntityProxy<PaymentMethodGroupDTO>
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "accounting/PaymentMethodGroups";

    public PaymentMethodGroupProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }
}
