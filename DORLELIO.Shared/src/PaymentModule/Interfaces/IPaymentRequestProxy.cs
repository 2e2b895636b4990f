/*
 * Declares payment operations that each take the same PaymentRequestDTO as their only argument.
 */
using DORLELIO.Shared.Core.DTOs.Payment;

namespace DORLELIO.Shared.PaymentModule.Interfaces
{
    public interface IPaymentRequestProxy
    {
        /// <summary>
        /// Returns a bool, as do the capture, adjust, terminal payment, cancel, refund and create
        /// token calls.
        /// </summary>
        Task<bool> SetPreauthorization(PaymentRequestDTO paymentRequestDTO);

        Task<bool> CapturePreauthorization(PaymentRequestDTO paymentRequestDTO);

        Task<bool> AdjustPreauthorization(PaymentRequestDTO paymentRequestDTO);

        Task<bool> TerminalPayment(PaymentRequestDTO paymentRequestDTO);

        /// <summary>
        /// The one call here that returns data, a list of strings.
        /// </summary>
        Task<List<string>> GetTerminals(PaymentRequestDTO paymentRequestDTO);

        Task<bool> CancelTerminalPayment(PaymentRequestDTO paymentRequestDTO);

        Task<bool> RefundTerminalPayment(PaymentRequestDTO paymentRequestDTO);

        Task<bool> CreateToken(PaymentRequestDTO paymentRequestDTO);

        /// <summary>
        /// Returns no value, so callers get no bool to check, unlike the calls above.
        /// </summary>
        Task UpdateToken(PaymentRequestDTO paymentRequestDTO);

        /// <summary>
        /// Also returns no value.
        /// </summary>
        Task TokenPayment(PaymentRequestDTO paymentRequestDTO);
    }
}
