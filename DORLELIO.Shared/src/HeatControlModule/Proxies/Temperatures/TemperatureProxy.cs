/*
 * Calls the temperature endpoints of the heat-control API through the injected IPMSApiClient. It
 * covers single records, the current readings per device, hourly averages per room type, and bulk
 * removal by a cutoff time. Date and time arguments are turned into route segments with fixed
 * custom formats, so the shape of each segment is set here rather than by the client.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using System.Collections.Generic;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Temperatures;
using DORLELIO.Shared.HeatControlModule.Interfaces.Temperatures;
using System.Threading.Tasks;
using System;

namespace DORLELIO.Shared.HeatControlModule.Proxies.Temperatures
{
    internal class TemperatureProxy : DORLELIOProxyBase<TemperatureDTO>, ITemperatureProxy
    {
        public override string Controller { get; set; } = "HeatControl/Temperatures";
        private readonly ILogger<TemperatureProxy> logger;
        private readonly IPMSApiClient client;
        public TemperatureProxy(IPMSApiClient client, ILogger<TemperatureProxy> logger)
        : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public Task<TemperatureDTO> SaveAsync(TemperatureDTO temperature, string cultureCode = null)
        {
            // Hands back the client's task without awaiting it, so this method adds no async state
            // machine of its own.
            return client.PostAsync<TemperatureDTO>(temperature, Controller, cultureCode: cultureCode);
        }
        public override Task<List<TemperatureDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
        {
            return base.GetAsync(skip, take, loadReferences, cultureCode);
        }
        public async Task<TemperatureDTO> GetByIdAsnyc(TemperatureDTO temperature, string cultureCode = "")
        {
            // A null action means the record is addressed by the temperature's Id alone.
            return await client.GetByIdAsync<TemperatureDTO>(temperature.Id, Controller, null, true, cultureCode);
        }
        public async Task DeleteAsync(TemperatureDTO temperature)
        {
            await client.DeleteAsync(temperature.Id, Controller);
        }

        public async Task BulkDelete(DateTime allBefore)
        {
            // The cutoff DateTime itself is passed where the other deletes pass an id, together
            // with the bulkDelete action.
            await client.DeleteAsync(allBefore, Controller, "bulkDelete");
        }

        public async Task<List<TemperatureDTO>> GetLastTemperatureOfDevices(string cultureCode = null)
        {
            return await client.GetAsync<TemperatureDTO>(Controller, "CurrentTemperatures", cultureCode: cultureCode);
        }

        public async Task<List<TemperatureDTO>> GetLastTemperatureOfDevicesByRoomType(Guid roomTypeId, string cultureCode = null)
        {
            // The Guid appears in its default hyphenated form as the segment after
            // CurrentTemperaturesByRoomType.
            return await client.GetAsync<TemperatureDTO>(Controller, $"CurrentTemperaturesByRoomType/{roomTypeId}", cultureCode: cultureCode);
        }

        public async Task<List<TemperatureMiddlePerHourAndRoomTypeDTO>> GetTemperaturesLast24HoursFromAsync(DateTime selection, string cultureCode = null)
        {
            // The format keeps hours and minutes and drops seconds, so selections at 14:30:45 and
            // 14:30:10 produce the same segment.
            return await client.GetAsync<TemperatureMiddlePerHourAndRoomTypeDTO>(Controller, $"TemperaturesLast24Hours/{selection.ToString("yyyy-MM-ddTHH:mm")}", cultureCode: cultureCode);
        }

        public async Task<List<TemperatureMiddlePerHourAndRoomTypeDTO>> GetTemperaturesBetweenAsync(DateTime from, DateTime until, string cultureCode = null)
        {
            // Both bounds use a literal 00:00 time part, so only the day reaches the route. A from
            // value of 18:45 is sent as midnight of that day, and until loses its time of day the
            // same way.
            return await client.GetAsync<TemperatureMiddlePerHourAndRoomTypeDTO>(Controller, $"TemperaturesBetween/{from.ToString("yyyy-MM-ddT00:00")}/{until.ToString("yyyy-MM-ddT00:00")}", cultureCode: cultureCode);
        }
    }
}
