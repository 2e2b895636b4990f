/*
 * Reads, saves and deletes room types through the injected IPMSApiClient under the RoomTypes
 * controller route. List reads go through the base class, single reads go through the getSingle
 * action, and saves post the whole DTO.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;
using DORLELIO.Shared.HeatControlModule.Interfaces.RoomTypes;
using System.Threading.Tasks;

namespace DORLELIO.Shared.HeatControlModule.Proxies.RoomTypes
{
    internal class RoomTypeProxy : DORLELIOProxyBase<RoomTypeDTO>, IRoomTypeProxy
    {
        public override string Controller { get; set; } = "heatControl/RoomTypes";
        private readonly ILogger<RoomTypeProxy> logger;
        private readonly IPMSApiClient client;
        public RoomTypeProxy(IPMSApiClient client, ILogger<RoomTypeProxy> logger)
        : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        /// <summary>
        /// Forwards every argument unchanged to the base implementation, so paging and culture
        /// handling stay with the base class.
        /// </summary>
        public override Task<List<RoomTypeDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
        {
            return base.GetAsync(skip, take, loadReferences, cultureCode);
        }
        public async Task<RoomTypeDTO> GetByIdAsync(RoomTypeDTO toGet, string cultureCode = null)
        {
            // The whole DTO, not just its Id, is passed as the first argument together with the
            // getSingle action.
            return await client.GetByIdAsync<RoomTypeDTO>(toGet, Controller, "getSingle", true, cultureCode);
        }

        public async Task<RoomTypeDTO> SaveAsync(RoomTypeDTO toSave, string cultureCode = null)
        {
            return await client.PostAsync<RoomTypeDTO>(toSave, Controller, cultureCode: cultureCode);
        }

        public async Task DeleteAsnyc(RoomTypeDTO toDelete)
        {
            // Only the Id reaches the delete call, and a null DTO throws before any request.
            await client.DeleteAsync(toDelete.Id, Controller);
        }
    }
}
