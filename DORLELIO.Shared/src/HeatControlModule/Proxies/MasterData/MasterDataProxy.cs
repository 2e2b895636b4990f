/*
 * Reads, saves, resets and deletes the heat-control master data through the injected
 * IPMSApiClient, addressing every call to the MasterData controller route. Reads go to a getSingle
 * action with no id. Save and reset both post the whole DTO and differ only by the reset action
 * segment.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.MasterData;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.HeatControlModule.Interfaces.MasterData;
using System.Threading.Tasks;

namespace DORLELIO.Shared.HeatControlModule.Proxies.MasterData
{
    internal class MasterDataProxy : DORLELIOProxyBase<MasterDataDTO>, IMasterDataProxy
    {
        public override string Controller { get; set; } = "heatControl/MasterData";
        private readonly ILogger<MasterDataProxy> logger;
        private readonly IPMSApiClient client;
        public MasterDataProxy(IPMSApiClient client, ILogger<MasterDataProxy> logger)
        : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<MasterDataDTO> GetMasterDataAsync(string cultureCode = null)
        {
            // With a null id, the record is chosen by the getSingle action alone rather than by
            // key.
            return await client.GetByIdAsync<MasterDataDTO>(null, Controller, "getSingle", true, cultureCode);
        }

        public async Task<MasterDataDTO> SaveMasterDataAsync(MasterDataDTO masterDataDTO, string cultureCode = null)
        {
            return await client.PostAsync<MasterDataDTO>(masterDataDTO, Controller, cultureCode: cultureCode);
        }

        public async Task<MasterDataDTO> ResetMasterDataAsync(MasterDataDTO masterDataDTO, string cultureCode = null)
        {
            // Same body and controller as SaveMasterDataAsync; only the reset action segment
            // differs.
            return await client.PostAsync<MasterDataDTO>(masterDataDTO, Controller, "reset", cultureCode);
        }

        public async Task DeleteMasterDataAsync(MasterDataDTO masterDataDTO)
        {
            // Only the Id is sent, and a null DTO throws here before any request.
            await client.DeleteAsync(masterDataDTO.Id, Controller);
        }
    }
}
