/*
 * Holds a gateway location with lowercase JSON names. The text fields default to empty strings, so
 * they serialize as "" rather than null, and Country defaults to "DE".
 */
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Gateways
{
    public class GatewayLocationDTO
    {
        /// <summary>
        /// Breitengrad
        /// </summary>
        [JsonPropertyName("lat")]
        public decimal Lat { get; set; }

        /// <summary>
        /// Längengrad
        /// </summary>
        [JsonPropertyName("lon")]
        public decimal Lon { get; set; }

        [JsonPropertyName("address")]
        public string Address { get; set; } = "";

        [JsonPropertyName("city")]
        public string City { get; set; } = "";

        [JsonPropertyName("zip")]
        public string Zip { get; set; } = "";

        [JsonPropertyName("country")]
        public string Country { get; set; } = "DE";
    }
}
