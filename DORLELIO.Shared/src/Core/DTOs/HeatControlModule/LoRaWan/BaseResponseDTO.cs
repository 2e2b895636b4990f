/*
 * Holds the error text a response carries under the JSON key "error".
 */
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.LoRaWan;

public class BaseResponseDTO
{
    [JsonPropertyName("error")]
    public string? ErrorMessage { get; set; }
}
