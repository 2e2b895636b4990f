/*
 * Gives payment-terminal DTOs the generic proxy operations by overriding only the controller path
 * and passing the injected client to the base. A typed logger is also injected.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.Payment;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PaymentModule.Interfaces;

namespace DORLELIO.Shared.PaymentModule.Proxies
{
    /// <summary>
    /// Proxy for payment terminals; all operations come from DORLELIOProxyBase on the
    /// "Payment/PaymentTerminal" controller.
    /// </summary>
    public class PaymentTerminalsProxy : DORLELIOProxyBase<PaymentTerminalDTO>, IPaymentTerminalsProxy, IEntityProxy<PaymentTerminalDTO>
    {
        /// <summary>
        /// The path is the singular "PaymentTerminal", not the plural used in the class name. Base
        /// code reading Controller gets this exact value.
        /// </summary>
        public override string Controller { get; set; } = "Payment/PaymentTerminal";
        private readonly ILogger<PaymentTerminalsProxy> logger;
        private readonly IPMSApiClient client;

        public PaymentTerminalsProxy(IPMSApiClient client, ILogger<PaymentTerminalsProxy> logger) : base(client)
        {
            this.client = client;
            this.logger = logger;
        }
    }
}
