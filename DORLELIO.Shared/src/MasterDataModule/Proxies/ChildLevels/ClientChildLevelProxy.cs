/*
 * Reads child levels from the masterdata/ClientChildLevels route through the API client. It has no
 * session cache and no base proxy class, so each call is a fresh server request. It offers only a
 * list read, with no lookup by id and no write operations.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.ChildLevels;
using Microsoft.Extensions.Logging;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.ChildLevels
{
	/// <summary>
	/// This class implements interface <see cref="IClientChildLevelProxy"/>
	/// </summary>
	public class ClientChildLevelProxy : IClientChildLevelProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ILogger<ChildLevelProxy> logger;

		/// <inheritdoc/>
		public string Controller { get; set; } = "masterdata/ClientChildLevels";

		/// <summary>
		/// Creates new instance of <see cref="ClientChildLevelProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		/// <param name="logger"></param>
		public ClientChildLevelProxy(IPMSApiClient apiClient, ILogger<ChildLevelProxy> logger)
		{
			this.apiClient = apiClient;
			this.logger = logger;
		}

		public async Task<List<ChildLevelDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
		{
			// Paging, the reference flag and the culture code are passed through unchanged, and
			// the client's list is returned as is.
			return await apiClient.GetAsync<ChildLevelDTO>(Controller, null, skip, take, loadReferences, cultureCode);
		}
	}
}
