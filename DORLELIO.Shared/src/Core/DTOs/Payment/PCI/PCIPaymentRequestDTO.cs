/*
 * Builds a JSON request body from nested amount and payment method objects plus reference,
 * merchant account, shopper and recurring settings; Newtonsoft writes each property under its
 * attribute name.
 */
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.DTOs.Payment.PCI;
public class PCIPaymentRequestDTO
{
    [JsonProperty("amount")]
    public PCIPaymentAmountDTO Amount { get; set; }

    [JsonProperty("reference")]
    public string Reference { get; set; }

    [JsonProperty("merchantAccount")]
    public string MerchantAccount { get; set; }

    [JsonProperty("paymentMethod")]
    public PCIPaymentMethodDTO PaymentMethod { get; set; }

    [JsonProperty("shopperReference")]
    public string ShopperReference { get; set; }

    /// <summary>
    /// A non-nullable bool, so it holds false when never assigned.
    /// </summary>
    [JsonProperty("storePaymentMethod")]
    public bool StorePaymentMethod { get; set; }

    [JsonProperty("shopperInteraction")]
    public string ShopperInteraction { get; set; }

    [JsonProperty("recurringProcessingModel")]
    public string RecurringProcessingModel { get; set; }
}
