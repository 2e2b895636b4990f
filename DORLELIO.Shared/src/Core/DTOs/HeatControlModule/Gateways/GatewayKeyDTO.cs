/*
 * Adds a gateway identifier to the inherited credentials, which stay out of JSON.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Gateways
{
    public class GatewayKeyDTO : AppKeyDTO
    {
        public string GatewayEUI { get; set; }
    }
}
