/*
 * Extends the generic entity proxy for gateway DTOs with a culture-aware save and a parameterless
 * yes/no check, ThermostatsExist.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Gateways;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.HeatControlModule.Interfaces.Gateways
{
    public interface IGatewayProxy : IEntityProxy<GatewayDTO>
    {
        public Task<GatewayDTO> SaveAsync(GatewayDTO entity, string cultureCode = null);
        public Task<bool> ThermostatsExist();
    }
}
