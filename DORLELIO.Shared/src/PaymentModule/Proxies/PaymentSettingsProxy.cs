/*
 * Handles payment-settings DTOs through the generic proxy base on "Payment/PaymentSettings". It
 * adds a save that posts the DTO to the "SaveAsync" action and returns whatever the server sends
 * back.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.Payment;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PaymentModule.Interfaces;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PaymentModule.Proxies
{
    public class PaymentSettingsProxy : DORLELIOProxyBase<PaymentSettingsDTO>, IPaymentSettingsProxy, IEntityProxy<PaymentSettingsDTO>
    {
        public override string Controller { get; set; } = "Payment/PaymentSettings";
        private readonly ILogger<PaymentSettingsProxy> logger;
        private readonly IPMSApiClient client;

        public PaymentSettingsProxy(IPMSApiClient client, ILogger<PaymentSettingsProxy> logger) : base(client)
        {

            this.client = client;
            this.logger = logger;
        }

        public async Task<PaymentSettingsDTO> SaveAsync(PaymentSettingsDTO paymentSettingsDTO, string cultureCode = null)
        {
            // The action segment comes from nameof, so renaming this method moves the endpoint.
            // cultureCode is passed to the client unchanged.
            return await this.client.PostAsync<PaymentSettingsDTO>(paymentSettingsDTO, Controller, nameof(SaveAsync), cultureCode);
        }
    }
}
