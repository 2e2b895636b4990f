/*
 * Serializes as a request body whose only fields are the five properties with explicit lowercase
 * JSON names. Lorawan and the inherited credentials are ignored.
 */
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceCreateRequestDTO: AppKeyDTO
    {
        [JsonPropertyName("deveui")]
        public string Deveui { get; set; }
        [JsonPropertyName("appeui")]
        public string Appeui { get; set; }
        /// <summary>
        /// This Appkey is separate from the inherited ApiKey, and unlike ApiKey it is written to
        /// JSON.
        /// </summary>
        [JsonPropertyName("appkey")]
        public string Appkey { get; set; }
        [JsonPropertyName("title")]
        public string Title { get; set; }
        [JsonPropertyName("description")]
        public string Description { get; set; }
        [JsonIgnore]
        public DeviceLorawanDTO Lorawan { get; set; }
    }
}
