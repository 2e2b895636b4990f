/*
 * Forwards each payment operation to the "payment/PaymentRequest" controller as a POST. The body
 * is the given PaymentRequestDTO, and the action segment is the calling method's own name. Most
 * operations return the boolean the server sends back, GetTerminals returns a list of strings, and
 * UpdateToken and TokenPayment await the call but drop its result. Beyond the injected client and
 * logger, the class keeps no state.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.Payment;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PaymentModule.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PaymentModule.Proxies
{
    internal class PaymentRequestProxy : IPaymentRequestProxy
    {

        /// <summary>
        /// Public and settable: each method reads it on every call, so changing it redirects all
        /// later calls made through this instance.
        /// </summary>
        public string Controller { get; set; } = "payment/PaymentRequest";
        private readonly ILogger<PaymentRequestProxy> logger;
        private readonly IPMSApiClient client;

        public PaymentRequestProxy(IPMSApiClient client, ILogger<PaymentRequestProxy> logger)
        {

            this.client = client;
            this.logger = logger;
        }

        public async Task<bool> SetPreauthorization(PaymentRequestDTO paymentRequestDTO)
        {
            // nameof turns the method name into the action segment, so renaming this or any method
            // below changes the endpoint it reaches.
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(SetPreauthorization));

            return response;
        }

        public async Task<bool> CapturePreauthorization(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(CapturePreauthorization));

            return response;
        }

        public async Task<bool> AdjustPreauthorization(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(AdjustPreauthorization));

            return response;
        }

        public async Task<bool> TerminalPayment(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(TerminalPayment));

            return response;
        }

        public async Task<List<string>> GetTerminals(PaymentRequestDTO paymentRequestDTO)
        {
            // The body and route follow the same pattern as the other methods, but the reply type
            // asked of the client is List<string> instead of bool.
            var response = await client.PostAsync<List<string>>(paymentRequestDTO, Controller, nameof(GetTerminals));

            return response;
        }

        public async Task<bool> CancelTerminalPayment(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(CancelTerminalPayment));

            return response;
        }

        public async Task<bool> RefundTerminalPayment(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(RefundTerminalPayment));

            return response;
        }

        public async Task<bool> CreateToken(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(CreateToken));

            return response;
        }

        public async Task UpdateToken(PaymentRequestDTO paymentRequestDTO)
        {
            // The client is still asked for a bool, but the value is thrown away. Callers learn
            // only that the call completed, since any exception from the client propagates through
            // the await.
            await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(UpdateToken));
        }

        public async Task TokenPayment(PaymentRequestDTO paymentRequestDTO)
        {
            // As in UpdateToken, the bool reply is requested and then dropped.
            await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(TokenPayment));
        }

        public async Task<bool> SubmitPayment(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(SubmitPayment));

            return response;
        }

        public async Task<bool> AdditionalDetails(PaymentRequestDTO paymentRequestDTO)
        {
            var response = await client.PostAsync<bool>(paymentRequestDTO, Controller, nameof(AdditionalDetails));

            return response;
        }
    }
}
