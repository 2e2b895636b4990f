using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Devices
{
    /// <summary>
    /// Interface for the DevicesProxy.
    /// </summary>
    public interface IDevicesProxy : IEntityProxy<DeviceDTO>
    {
        /// <summary>
        /// Gets all DeviceDTO's by the given <see cref="DeviceType"/>.
        /// </summary>
        /// <param name="type">The type of the device.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns></returns>
        public Task<List<DeviceDTO>> GetDevicesByType(DeviceType type, Guid? hotelId = null, string cultureCode = null);

        /// <summary>
        /// Creates or Updates a <see cref="DeviceDTO"/> with gien cultureCode.
        /// </summary>
        /// <param name="deviceDTO"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<DeviceDTO> SaveAsync(DeviceDTO deviceDTO, string cultureCode = null);
    }
}
