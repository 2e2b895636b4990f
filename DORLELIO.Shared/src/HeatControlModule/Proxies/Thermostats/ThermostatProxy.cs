/*
 * Calls the thermostat endpoints of the heat-control API through the injected IPMSApiClient. It
 * saves thermostats, lists them by room type or switch time, fetches the current heating profile,
 * requests the CalculateSwitchTime action, and uploads CSV import data. Reads for a single
 * thermostat pass its id as the id argument along with an action segment. List reads build the id
 * or time into the route path instead.
 */
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.HeatControlModule.Interfaces.Thermostats;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using System.Globalization;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.HeatingProfiles;

namespace DORLELIO.Shared.HeatControlModule.Proxies.Thermostats
{
    internal class ThermostatProxy : DORLELIOProxyBase<ThermostatDTO>, IThermostatProxy
    {
        public override string Controller { get; set; } = "heatControl/Thermostats";
        private readonly ILogger<ThermostatProxy> logger;
        private readonly IPMSApiClient client;
        public ThermostatProxy(IPMSApiClient client, ILogger<ThermostatProxy> logger)
        : base(client)
        {
            this.client = client;
            this.logger = logger;
        }

        public async Task<ThermostatDTO> SaveAsync(ThermostatDTO thermostatDTO, string cultureCode = null)
        {
            return await client.PostAsync<ThermostatDTO>(thermostatDTO, Controller, cultureCode: cultureCode);
        }

        public async Task<List<ThermostatDTO>> GetByRoomType(Guid roomTypeId, string cultureCode = null)
        {
            // The Guid goes into the RoomType/{id} segment in its default hyphenated form.
            return await client.GetAsync<ThermostatDTO>(Controller, $"RoomType/{roomTypeId}", cultureCode: cultureCode);
        }

        /// <summary>
        /// The DateTime is formatted with the invariant sortable format and escaped, so the route
        /// segment is the same on every machine culture and stays a single path segment.
        /// </summary>
        public async Task<List<ThermostatDTO>> GetByThermostatSwitchTime(DateTime now, string cultureCode = null)
        {
            return await client.GetAsync<ThermostatDTO>(Controller, $"ThermostatSwitchTime/{Uri.EscapeDataString(now.ToString("s", CultureInfo.InvariantCulture))}", cultureCode: cultureCode);
        }

        public async Task<HeatingProfileDTO> GetCurrentHeatingProfile(Guid thermostatId, string cultureCode = null)
        {
            // Returns a HeatingProfileDTO even though the route is the Thermostats controller,
            // because the id passed is a thermostat id under the GetCurrentHeatingProfile action.
            return await client.GetByIdAsync<HeatingProfileDTO>(thermostatId, Controller, "GetCurrentHeatingProfile", true, cultureCode);
        }

        public async Task<ThermostatDTO> CalculateThermostatSwitchtimeAsync(Guid thermostatId, string cultureCode = null)
        {
            // Sent as a read through GetByIdAsync with the CalculateSwitchTime action, and the
            // response is read back as a ThermostatDTO.
            return await client.GetByIdAsync<ThermostatDTO>(thermostatId, Controller, "CalculateSwitchTime", true, cultureCode);
        }

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// IThermostatProxy reference, not on the concrete type. No culture code is passed to the
        /// post.
        /// </summary>
        async Task<ThermostatImportResponseDTO> IThermostatProxy.TransmitThermostatImportCsvData(ThermostatImportDTO thermostatImport)
        {
            return await client.PostAsync<ThermostatImportResponseDTO>(thermostatImport, Controller, "TransmitThermostatImportCsvData");
        }
    }
}
