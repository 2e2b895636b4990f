/*
 * An internal proxy for devices that adds a filtered read by device type and a save call on top of
 * the base proxy. Both are sent through the API client to masterdata/Devices, with no caching.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Devices;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Devices
{
	/// <summary>
	/// This class implements interface <see cref="IDevicesProxy"/>
	/// </summary>
	internal class DevicesProxy : DORLELIOProxyBase<DeviceDTO>, IDevicesProxy
	{
		private readonly IPMSApiClient client;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/Devices";

		/// <summary>
		/// Creates new instance of <see cref="DevicesProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		public DevicesProxy(IPMSApiClient apiClient) : base(apiClient)
		{
			this.client = apiClient;
		}

		public async Task<List<DeviceDTO>> GetDevicesByType(DeviceType type, Guid? hotelId = null, string cultureCode = null)
		{
			// The hotel filter is appended only when a value is given. With one, the query carries
			// both type and hotelId; without one, it carries only the type. Both values are
			// written in their string forms.
			var uri = hotelId.HasValue ? $"GetByType?type={type}&hotelId={hotelId}" : $"GetByType?type={type}";
			// No paging and no references are requested, so the whole filtered list is returned.
			return await client.GetAsync<DeviceDTO>(Controller, uri, null, null, false, cultureCode);
		}


		public async Task<DeviceDTO> SaveAsync(DeviceDTO deviceDTO, string cultureCode = null)
		{
			return await client.PostAsync<DeviceDTO>(deviceDTO, Controller, "SaveAsync", cultureCode);
		}
	}
}
