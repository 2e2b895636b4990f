/*
 * Holds the card number, expiry month and year, and CVC as strings, serialized by Newtonsoft under
 * camel-case JSON names.
 */
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.DTOs.Payment.PCI;
public class PCIPaymentMethodDTO
{
    [JsonProperty("number")]
    public string Number { get; set; }

    [JsonProperty("expiryMonth")]
    public string ExpiryMonth { get; set; }

    [JsonProperty("expiryYear")]
    public string ExpiryYear { get; set; }

    [JsonProperty("cvc")]
    public string Cvc { get; set; }
    /// <summary>
    /// Defaults to "scheme" whenever the caller does not set it.
    /// </summary>
    [JsonProperty("type")]
    public string Type { get; set; } = "scheme";
}
