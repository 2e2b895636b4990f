/*
 * Adds a network identifier to the inherited credentials, which stay out of JSON.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Gateways
{
    public class NetworkKeyDTO : AppKeyDTO
    {
        public string NetworkID { get; set; }
    }
}
