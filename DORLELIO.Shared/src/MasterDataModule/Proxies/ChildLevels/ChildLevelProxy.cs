/*
 * Gives access to child levels through the API client and keeps a copy in the session cache from
 * ISessionDataService. List and single reads are served from the cache when it has data. Otherwise
 * they call the server and cache either the result or a full reference-loaded set fetched in the
 * background. Create, update and delete change the server and the cache together. The price-list
 * calls go straight to the server and do not touch the cache.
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
	/// This class implements interface <see cref="IChildLevelProxy"/>
	/// </summary>
	public class ChildLevelProxy : DORLELIOProxyBase<ChildLevelDTO>, IChildLevelProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ISessionDataService sessionDataService;
		private readonly ILogger<ChildLevelProxy> logger;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/ChildLevels";

		/// <summary>
		/// Creates new instance of <see cref="ChildLevelProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		/// <param name="sessionDataService"></param>
		/// <param name="logger"></param>
		public ChildLevelProxy(IPMSApiClient apiClient, ISessionDataService sessionDataService, ILogger<ChildLevelProxy> logger) : base(apiClient)
		{
			this.apiClient = apiClient;
			// A null session service is refused here, unlike the API client and logger, because
			// every cached read and write below depends on it.
			this.sessionDataService = sessionDataService ?? throw new ArgumentNullException(nameof(sessionDataService));
			this.logger = logger;
		}

		public override async Task<List<ChildLevelDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
		{
			var data = this.sessionDataService.GetChildLevels();
			// A null and an empty cached list both count as a miss and lead to a server request.
			if (data == null || data.Count == 0)
			{
				data = await apiClient.GetAsync<ChildLevelDTO>(Controller, null, skip, take, loadReferences, cultureCode);
				if (!loadReferences)
				{
					// Without references, the fetched data is returned at once. An unawaited task
					// then loads the complete list with references and no paging, and that list
					// replaces the cache.
					_ = Task.Run(async () =>
					{
						var childLevels = await apiClient.GetAsync<ChildLevelDTO>(Controller, null, null, null, true, cultureCode);
						this.sessionDataService.SetChildLevels(childLevels);
					});
				}
				else if (skip == null && take == null)
				{
					// With references, only an unpaged result is cached. When skip or take is set,
					// the page is returned but not stored.
					this.sessionDataService.SetChildLevels(data);
				}
			}
			return data;
		}

		public async Task<ChildLevelDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string cultureCode = null)
		{
			var data = this.sessionDataService.GetChildLevel(entityId);
			// A cache hit by id returns immediately. A miss follows the same background-or-direct
			// caching rule as the list read.
			if (data == null)
			{
				data = await apiClient.GetByIdAsync<ChildLevelDTO>(entityId, Controller, null, loadReferences, cultureCode);
				if (!loadReferences)
				{
					_ = Task.Run(async () =>
					{
						var childLevel = await apiClient.GetByIdAsync<ChildLevelDTO>(entityId, Controller, null, true, cultureCode);
						this.sessionDataService.SetChildLevel(childLevel);
					});
				}
				else
				{
					this.sessionDataService.SetChildLevel(data);
				}
			}
			return data;
		}

		public async Task<ChildLevelDTO> PutAsync(Guid entityId, ChildLevelDTO entityDTO, string cultureCode = null)
		{
			var result = await apiClient.PutAsync<ChildLevelDTO>(entityId, entityDTO, Controller, null, cultureCode);
			// The entity returned by the server, rather than the DTO that was sent, is written to
			// the cache.
			this.sessionDataService.SetChildLevel(result);
			return result;
		}

		public async Task<ChildLevelDTO> PostAsync(ChildLevelDTO entityDTO, string cultureCode = null)
		{
			var result = await apiClient.PostAsync<ChildLevelDTO>(entityDTO, Controller, null, cultureCode);
			// As with PutAsync, the created entity returned by the server is cached.
			this.sessionDataService.SetChildLevel(result);
			return result;
		}

		public override async Task DeleteAsync(Guid entityId)
		{
			// The cache entry is dropped first, so it is removed even if the server delete then
			// fails.
			this.sessionDataService.RemoveChildLevel(entityId);
			await apiClient.DeleteAsync(entityId, Controller);
		}

		public async Task<List<ChildLevelDTO>> GetForPriceListAsync(Guid priceListId, string cultureCode = null)
		{
			// Reads the child levels for one price list from the route priceList/{id} under
			// Controller. The cache is neither read nor filled.
			return await apiClient.GetForAsync<ChildLevelDTO>(Controller, $"priceList/{priceListId}", cultureCode);
		}

		/// <summary>
		/// Nothing is cached and no result is returned to the caller.
		/// </summary>
		public async Task PostForPriceListAsync(Guid priceListId, IEnumerable<Guid> categories, string cultureCode = null)
		{
			// The price list id goes into a "priceList" route, and the DTO type only names the
			// expected response.
			await apiClient.PostForAsync<ChildLevelDTO>(categories, Controller, $"priceList/{priceListId}", cultureCode);
		}
	}
}
