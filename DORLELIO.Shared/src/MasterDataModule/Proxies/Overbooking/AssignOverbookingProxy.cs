/*
 * Triggers overbooking assignment by posting a configuration to the API. It stands alone rather
 * than deriving from DORLELIOProxyBase, and it is internal to its assembly.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Overbookings;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Overbooking;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Overbooking
{
    internal class AssignOverbookingProxy : IAssignOverbookingProxy
    {
        private readonly IPMSApiClient client;

        public string Controller { get; set; } = $"masterdata/AssignOverbooking";

        public AssignOverbookingProxy(IPMSApiClient client)
        {
            this.client = client;
        }

        public async Task AssignOverbooking(AssignOverbookingConfigDTO config, string? cultureCode = null)
        {
            // Null as the action sends the post to the Controller route itself. The client's
            // result is awaited but discarded, so callers learn only that the call completed.
            await client.PostAsync<AssignOverbookingConfigDTO>(config, Controller, null, cultureCode);
        }


    }
}
