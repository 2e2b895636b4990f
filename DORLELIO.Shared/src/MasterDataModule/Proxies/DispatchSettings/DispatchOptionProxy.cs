/*
 * Binds the base proxy to masterdata/DispatchOptions and adds one lookup of dispatch options by
 * page identifier. That lookup is sent straight through the API client, and nothing is cached.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.DispatchSettings;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.DispatchSettings;
using Microsoft.Extensions.Logging;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.DispatchSettings
{
	/// <summary>
	/// This class implements interface <see cref="IDispatchOptionProxy"/>
	/// </summary>
	public class DispatchOptionProxy : DORLELIOProxyBase<DispatchOptionDTO>, IDispatchOptionProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ILogger<DispatchOptionProxy> logger;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/DispatchOptions";

		/// <summary>
		/// Creates new instance of <see cref="DispatchOptionProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		/// <param name="logger"></param>
		public DispatchOptionProxy(IPMSApiClient apiClient, ILogger<DispatchOptionProxy> logger) : base(apiClient)
		{
			this.apiClient = apiClient;
			this.logger = logger;
		}

		public async Task<List<DispatchOptionDTO>> GetForPageAsync(string pageIdentifier)
		{
			// The identifier is inserted into the page/ route segment as given. No culture code is
			// sent with this request.
			return await apiClient.GetForAsync<DispatchOptionDTO>(Controller, $"page/{pageIdentifier}");
		}
	}
}
