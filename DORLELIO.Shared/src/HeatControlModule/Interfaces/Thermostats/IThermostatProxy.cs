/*
 * Extends the entity proxy for thermostats with save, filtering by room type, current heating
 * profile lookup, switch-time calculation and CSV import.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.HeatingProfiles;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.HeatControlModule.Interfaces.Thermostats
{
    public interface IThermostatProxy : IEntityProxy<ThermostatDTO>
    {
        Task<ThermostatDTO> SaveAsync(ThermostatDTO thermostatDTO, string cultureCode = null);
        Task<List<ThermostatDTO>> GetByRoomType(Guid roomTypeId, string cultureCode = null);
        Task<HeatingProfileDTO> GetCurrentHeatingProfile(Guid thermostatId, string cultureCode = null);
        /// <summary>
        /// Takes only a thermostat id and returns the thermostat DTO, not a bare time value.
        /// </summary>
        Task<ThermostatDTO> CalculateThermostatSwitchtimeAsync(Guid thermostatId, string cultureCode = null);
        /// <summary>
        /// This is the only member here without a cultureCode parameter; it returns a dedicated
        /// import response DTO.
        /// </summary>
        Task<ThermostatImportResponseDTO> TransmitThermostatImportCsvData(ThermostatImportDTO thermostatImport);
    }
}
