/*
 * Holds a currency and an integer value, serialized as lowercase JSON fields.
 */
using Newtonsoft.Json;

namespace DORLELIO.Shared.Core.DTOs.Payment.PCI;
public class PCIPaymentAmountDTO
{
    [JsonProperty("currency")]
    public string Currency { get; set; }

    [JsonProperty("value")]
    public int Value { get; set; }
}
