/*
 * Serves cancellation policies from the session cache in ISessionDataService, falling back to the
 * API client when the cache has nothing. Reads check the cache first. On a miss they fetch from
 * the Controller route and then fill the cache, either with the returned data or through a
 * separate background load that includes references. Saves and deletes update the server and the
 * cache together.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.CancellationPolicies;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.CancellationPolicies;
using Microsoft.Extensions.Logging;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.CancellationPolicies
{
	/// <summary>
	/// This class implements interface <see cref="ICancellationPolicyProxy"/>
	/// </summary>
	public class CancellationPolicyProxy : DORLELIOProxyBase<CancellationPolicyDTO>, ICancellationPolicyProxy
	{
		private readonly ILogger<CancellationPolicyProxy> logger;
		private readonly IPMSApiClient client;
		private readonly ISessionDataService sessionDataService;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/CancellationPolicies";

		/// <summary>
		/// Creates new instance of <see cref="CancellationPolicyProxy"/>.
		/// </summary>
		/// <param name="client"></param>
		/// <param name="sessionDataService"></param>
		/// <param name="logger"></param>
		public CancellationPolicyProxy(IPMSApiClient client, ISessionDataService sessionDataService, ILogger<CancellationPolicyProxy> logger) : base(client)
		{
			this.client = client;
			this.sessionDataService = sessionDataService;
			this.logger = logger;
		}

		public override async Task<List<CancellationPolicyDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
		{
			var data = this.sessionDataService.GetCancellationPolicies();
			// A null and an empty cached list both count as a miss, so a cached empty list never
			// satisfies a read and the server is asked again.
			if (data == null || data.Count == 0)
			{
				data = await client.GetAsync<CancellationPolicyDTO>(Controller, null, skip, take, loadReferences, cultureCode);
				if (!loadReferences)
				{
					// Without references, the caller gets the lighter result at once. A task that
					// is not awaited then reloads the whole set with references and no paging, and
					// stores it in the cache. Its outcome is not reported back to this call.
					_ = Task.Run(async () =>
					{
						var cancellationPolicies = await client.GetAsync<CancellationPolicyDTO>(Controller, null, null, null, true, cultureCode);
						this.sessionDataService.SetCancellationPolicies(cancellationPolicies);
					});
				}
				else if (skip == null && take == null)
				{
					// With references, only an unpaged load is cached. A call with skip 0 and take
					// 10 returns its page but does not store it as the cached list.
					this.sessionDataService.SetCancellationPolicies(data);
				}
			}
			return data;
		}

		public async Task<CancellationPolicyDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string cultureCode = null)
		{
			var data = this.sessionDataService.GetCancellationPolicy(entityId);
			// One policy is looked up in the cache by id before the server is asked. Note that
			// loadReferences defaults to true here, unlike the list read.
			if (data == null)
			{
				data = await client.GetByIdAsync<CancellationPolicyDTO>(entityId, Controller, null, loadReferences, cultureCode);
				// The same split as the list read applies: without references, a background fetch
				// with references fills the cache; otherwise the fetched entity is stored
				// directly.
				if (!loadReferences)
				{
					_ = Task.Run(async () =>
					{
						var cancellationPolicy = await client.GetByIdAsync<CancellationPolicyDTO>(entityId, Controller, null, true, cultureCode);
						this.sessionDataService.SetCancellationPolicy(cancellationPolicy);
					});
				}
				else
				{
					this.sessionDataService.SetCancellationPolicy(data);
				}
			}
			return data;
		}

		public async Task<CancellationPolicyDTO> SaveAsync(CancellationPolicyDTO entityDTO, string cultureCode = null)
		{
			var result = await client.PostAsync<CancellationPolicyDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
			// The server's returned copy, not the DTO that was sent, goes into the cache, so
			// values set by the server are what later cached reads see.
			this.sessionDataService.SetCancellationPolicy(result);
			return result;
		}

		public override async Task DeleteAsync(Guid entityId)
		{
			// The cache entry is removed before the server call, so it is already gone even if the
			// delete request then throws.
			this.sessionDataService.RemoveCancellationPolicy(entityId);
			await client.DeleteAsync(entityId, Controller);
		}
	}
}
