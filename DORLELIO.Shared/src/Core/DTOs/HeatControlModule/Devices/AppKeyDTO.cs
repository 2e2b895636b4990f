/*
 * Holds three credential strings that derived key, search and create DTOs inherit. JsonIgnore
 * keeps all three out of System.Text.Json output.
 */
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class AppKeyDTO
    {
        [JsonIgnore]
        public string ApiKey { get; set; }
        [JsonIgnore]
        public string AppID { get; set; }
        [JsonIgnore]
        public string AccessToken { get; set; }
    }
}
