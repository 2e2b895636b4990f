/*
 * Request body for storing a payment method with Adyen as a token. It carries the amount, payment
 * method, merchant account, references and return URL, and states how the shopper interacts and
 * which recurring model applies.
 */
namespace DORLELIO.Shared.Core.DTOs.Payment.Adyen
{
    public class AdyenTokenRequestDTO
    {
        public AdyenDTOs.Amount Amount { get; set; }
        public AdyenDTOs.PaymentMethod PaymentMethod { get; set; }
        public string Reference { get; set; }
        public string ShopperInteraction { get; set; }
        public string RecurringProcessingModel { get; set; }
        /// <summary>
        /// Typed as a string, not a bool.
        /// </summary>
        public string StorePaymentMethod { get; set; }
        public string MerchantAccount { get; set; }
        public string ShopperReference { get; set; }
        public string ReturnUrl { get; set; }

        public AdyenTokenRequestDTO()
        {
        }

    }
}
