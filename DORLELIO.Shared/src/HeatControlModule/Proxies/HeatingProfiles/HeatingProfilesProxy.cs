/*
 * Calls the heating-profile endpoints of the heat-control API through the injected IPMSApiClient.
 * Each route is built from the controller path plus an action segment. The client is also given to
 * the base class for its shared operations.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.HeatingProfiles;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.HeatControlModule.Interfaces.HeatingProfiles;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.HeatControlModule.Proxies.HeatingProfiles
{
    internal class HeatingProfilesProxy : DORLELIOProxyBase<HeatingProfileDTO>, IHeatingProfilesProxy
    {
        public override string Controller { get; set; } = "heatControl/HeatingProfiles";
        private readonly ILogger<HeatingProfilesProxy> logger;
        private readonly IPMSApiClient client;
        public HeatingProfilesProxy(ILogger<HeatingProfilesProxy> logger, IPMSApiClient client)
        : base(client)
        {
            this.logger = logger;
            this.client = client;
        }

        public async Task<List<HeatingProfileDTO>> GetProfilesByRoomTypeAsync(Guid roomTypeId, bool loadReferences = false, string cultureCode = null)
        {
            // The Guid is written into the route in its default hyphenated form, so the request
            // goes to RoomType/{id} under the controller and returns a list.
            return await client.GetAsync<HeatingProfileDTO>(Controller, $"RoomType/{roomTypeId}", loadReferences: loadReferences, cultureCode: cultureCode);
        }

        public async Task<HeatingProfileDTO> SaveAsync(HeatingProfileDTO entity, string cultureCode = null)
        {
            // The entity's Id is also used as the action segment, so a null entity throws before
            // any request is sent.
            return await client.PostAsync<HeatingProfileDTO>(entity, Controller, $"{entity.Id}", cultureCode: cultureCode);
        }
    }
}
