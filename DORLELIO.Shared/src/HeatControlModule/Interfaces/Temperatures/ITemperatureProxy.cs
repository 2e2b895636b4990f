/*
 * Extends the entity proxy for temperature readings with save, cutoff-based bulk deletion, latest
 * readings per device, and hourly grouped readings per room type.
 */
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Temperatures;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.HeatControlModule.Interfaces.Temperatures
{
    public interface ITemperatureProxy : IEntityProxy<TemperatureDTO>
    {
        Task<TemperatureDTO> SaveAsync(TemperatureDTO temperature, string cultureCode = null);
        /// <summary>
        /// Takes only a cutoff time and completes without a result.
        /// </summary>
        Task BulkDelete(DateTime allBefore);
        Task<List<TemperatureDTO>> GetLastTemperatureOfDevices(string cultureCode = null);
        Task<List<TemperatureDTO>> GetLastTemperatureOfDevicesByRoomType(Guid roomTypeId, string cultureCode = null);
        /// <summary>
        /// Takes one reference time, while GetTemperaturesBetweenAsync takes an explicit from/until
        /// pair; both return the same per-hour, per-room-type DTO.
        /// </summary>
        Task<List<TemperatureMiddlePerHourAndRoomTypeDTO>> GetTemperaturesLast24HoursFromAsync(DateTime selection, string cultureCode = null);
        Task<List<TemperatureMiddlePerHourAndRoomTypeDTO>> GetTemperaturesBetweenAsync(DateTime from, DateTime until, string cultureCode = null);
    }
}
