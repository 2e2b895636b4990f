using DORLELIO.Shared.AccountingModule.Interfaces.Payments;
using DORLELIO.Shared.Core.DTOs.AccountingModule.Payments;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.Payments;
/// <summary>
/// Read-only payment view. All of its calls come from DORLELIOProxyBase through the
/// "accounting/PaymentView" route.
/// </summary>
public class PaymentViewProxy : DORLELIOProxyBase<PaymentViewDTO>, IPaymentViewProxy, IEntityProxy<PaymentViewDTO>
{
    public override string Controller { get; set; } = "accounting/PaymentView";

    public PaymentViewProxy(IPMSApiClient client) : base(client)
    {

    }
}
