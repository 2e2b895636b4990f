/*
 * Serves equipment from the session cache, with the API client as fallback. GetAsync builds on
 * GetAllAsync and keeps only active items. GetAllAsync and GetByIdAsync fill the cache on a miss,
 * either directly or through a background reload with references. Saves and deletes update the
 * server and the cache together.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Equipments;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Equipments;
using System.Linq;
using System.Net.Http;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Equipments
{
	/// <summary>
	/// This class implements interface <see cref="IEquipmentProxy"/>
	/// </summary>
	public class EquipmentProxy : DORLELIOProxyBase<EquipmentDTO>, IEquipmentProxy
	{
		private readonly IPMSApiClient apiClient;
		private readonly ISessionDataService sessionDataService;

		/// <inheritdoc/>
		public override string Controller { get; set; } = "masterdata/Equipments";

		/// <summary>
		/// Creates new instance of <see cref="EquipmentProxy"/>.
		/// </summary>
		/// <param name="apiClient"></param>
		public EquipmentProxy(IPMSApiClient apiClient, ISessionDataService sessionDataService) : base(apiClient)
		{
			this.apiClient = apiClient;
			this.sessionDataService = sessionDataService;
		}

		public async Task<EquipmentDTO> SaveAsync(EquipmentDTO equipmentDTO, string cultureCode = null)
		{
			var result = await apiClient.PostAsync<EquipmentDTO>(equipmentDTO, Controller, "SaveAsync", cultureCode);
			// The saved entity returned by the server, not the input DTO, is written to the cache.
			this.sessionDataService.SetEquipment(result);
			return result;
		}


		public override async Task<List<EquipmentDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
		{
			var data = this.sessionDataService.GetEquipments();
			if (data == null || data.Count == 0)
			{
				// On a miss, this delegates to GetAllAsync with no paging, references or culture
				// code. This call's own arguments are not passed on, and the delegated call also
				// starts the background cache load.
				data = await GetAllAsync(null, null, false, null);
			}
			if (data == null || data.Count == 0)
			{
				// When both the cache and the server give nothing, an empty list is returned
				// rather than null.
				return new List<EquipmentDTO>();
			}
			// Only items with IsActive set are kept, and Mapster maps them into a new list, so
			// callers do not receive the cached list object itself.
			return data.Where(x => x.IsActive).Adapt<List<EquipmentDTO>>();
		}

		public async Task<List<EquipmentDTO>> GetAllAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
		{
			var data = this.sessionDataService.GetEquipments();
			if (data == null || data.Count == 0)
			{
				// Unlike the other proxies' list reads, this one calls the GetAll action under
				// Controller.
				data = await apiClient.GetAsync<EquipmentDTO>(Controller, "GetAll", skip, take, loadReferences, cultureCode);
				if (!loadReferences)
				{
					// Without references, the caller gets this result at once. An unawaited task
					// then loads every item with references from GetAll and stores them as the
					// cached list.
					_ = Task.Run(async () =>
					{
						var equipments = await apiClient.GetAsync<EquipmentDTO>(Controller, "GetAll", null, null, true, cultureCode);
						this.sessionDataService.SetEquipments(equipments);
					});
				}
				else if (skip == null && take == null)
				{
					// With references, only an unpaged result is cached. A paged result is
					// returned without being stored.
					this.sessionDataService.SetEquipments(data);
				}
			}
			return data;
		}

		public async Task<EquipmentDTO> GetByIdAsync(Guid entityId, bool loadReferences = false, string cultureCode = null)
		{
			var data = this.sessionDataService.GetEquipment(entityId);
			// A cache hit by id returns at once. On a miss, the fetched entity is cached directly
			// when references were loaded, or replaced later by a background fetch with
			// references.
			if (data == null)
			{
				data = await apiClient.GetByIdAsync<EquipmentDTO>(entityId, Controller, null, loadReferences, cultureCode);
				if (!loadReferences)
				{
					_ = Task.Run(async () =>
					{
						var equipment = await apiClient.GetByIdAsync<EquipmentDTO>(entityId, Controller, null, true, cultureCode);
						this.sessionDataService.SetEquipment(equipment);
					});
				}
				else
				{
					this.sessionDataService.SetEquipment(data);
				}
			}
			return data;
		}

		
		public override async Task DeleteAsync(Guid entityId)
		{
			// The cache entry is dropped before the server delete, so it is gone even if that
			// request fails.
			this.sessionDataService.RemoveEquipment(entityId);
			await apiClient.DeleteAsync(entityId, Controller);
		}
	}
}
