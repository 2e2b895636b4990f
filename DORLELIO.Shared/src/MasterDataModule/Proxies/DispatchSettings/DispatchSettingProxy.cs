/*
 * Binds the base proxy to masterdata/DispatchSettings and adds two operations: a save, and a read
 * filtered by dispatch type. Both are plain API client calls whose results are returned directly,
 * with no session cache in between.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Enums.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.DispatchSettings;
using Microsoft.Extensions.Logging;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.DispatchSettings
{
	/// <summary>
	/// This class implements interface <see cref="IDispatchSettingProxy"/>
	/// </summary>
	public class DispatchSettingProxy : DORLELIOProxyBase<DispatchSettingDTO>, IDispatchSettingProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ILogger<DispatchSettingProxy> logger;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/DispatchSettings";

		/// <summary>
		/// Creates new instance of <see cref="DispatchSettingProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		/// <param name="logger"></param>
		public DispatchSettingProxy(IPMSApiClient apiClient, ILogger<DispatchSettingProxy> logger) : base(apiClient)
		{
			this.apiClient = apiClient;
			this.logger = logger;
		}

		/// <inheritdoc />
		public async Task<DispatchSettingDTO> SaveAsync(DispatchSettingDTO entityDTO, string cultureCode = null)
		{
			// Posts to the SaveAsync action under Controller and returns the server's copy of the
			// setting.
			return await apiClient.PostAsync<DispatchSettingDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
		}

		public async Task<List<DispatchSettingDTO>> GetForTypeAsync(DispatchType dispatchType, string cultureCode = null)
		{
			// The enum's name becomes the route segment after dispatchType/. The culture code is
			// passed through to the client.
			return await apiClient.GetForAsync<DispatchSettingDTO>(Controller, $"dispatchType/{dispatchType}", cultureCode);
		}
	}
}
