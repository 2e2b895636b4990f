using Microsoft.Extensions.Logging;
using DORLELIO.Shared.AccountingModule.Interfaces.PaymentMethods;
using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AccountingModule.Proxies.PaymentMethods;
/// <summary>
/// Proxy for payment method templates. It has no calls of its own, so every operation comes from
/// DORLELIOProxyBase.
/// </summary>
public class PaymentMethodTemplateProxy : DORLELIOProxyBase<PaymentMethodTemplateDTO>, IPaymentMethodTemplateProxy, IEntityProxy<PaymentMethodTemplateDTO>
{
    private readonly IPMSApiClient apiClient;
    private readonly ILogger<PaymentMethodTemplateProxy> logger;

    public override string Controller { get; set; } = "accounting/PaymentMethodTemplates";

    public PaymentMethodTemplateProxy(IPMSApiClient apiClient, ILogger<PaymentMethodTemplateProxy> logger) : base(apiClient)
    {
        this.apiClient = apiClient;
        this.logger = logger;
    }
}
