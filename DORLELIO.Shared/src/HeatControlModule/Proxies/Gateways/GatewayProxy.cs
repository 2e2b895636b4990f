/*
 * Wraps the gateway endpoints of the heat-control API behind IGatewayProxy, with its two methods
 * calling the injected IPMSApiClient directly under the controller route below. The same client is
 * also handed to the base class, which supplies the shared proxy operations.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Gateways;
using DORLELIO.Shared.HeatControlModule.Interfaces.Gateways;
using System.Threading.Tasks;

namespace DORLELIO.Shared.HeatControlModule.Proxies.Gateways
{
    internal class GatewayProxy : DORLELIOProxyBase<GatewayDTO>, IGatewayProxy
    {
        public override string Controller { get; set; } = "heatControl/Gateways";
        private readonly ILogger<GatewayProxy> logger;
        private readonly IPMSApiClient client;
        public GatewayProxy(IPMSApiClient client, ILogger<GatewayProxy> logger)
        : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<GatewayDTO> SaveAsync(GatewayDTO entity, string cultureCode = null)
        {
            return await client.PostAsync<GatewayDTO>(entity, Controller, cultureCode: cultureCode);
        }

        public async Task<bool> ThermostatsExist()
        {
            // No id is passed, so the request is addressed only by the ThermostatsExist action
            // under this controller, and the result is read back as a bool.
            return await client.GetByIdAsync<bool>(null, Controller, "ThermostatsExist", false, null);
        }
    }
}
