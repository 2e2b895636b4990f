/*
 * Serves product groups from a session cache in ISessionDataService, calls the API client on a
 * miss, and keeps the cache in step with saves and deletes. SaveAsync caches the object the server
 * returns. GetAsync and GetByIdAsync fill the cache with reference-loaded data, fetched in the
 * background when the caller asked for none. DeleteAsync evicts the entry before the remote
 * delete.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.ProductGroups;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.ProductGroups
{
    public class ProductGroupProxy : DORLELIOProxyBase<ProductGroupDTO>, IProductGroupProxy
    {
        private readonly IPMSApiClient client;
        private readonly ISessionDataService sessionDataService;

        public override string Controller { get; set; } = $"masterdata/ProductGroups";

        public ProductGroupProxy(IPMSApiClient client, ISessionDataService sessionDataService)
            : base(client)
        {
            this.client = client;
            this.sessionDataService = sessionDataService;
        }

        public async Task<ProductGroupDTO> SaveAsync(ProductGroupDTO entityDTO, string? cultureCode = null)
        {
            
            var dto = await client.PostAsync<ProductGroupDTO>(entityDTO, Controller, nameof(SaveAsync), cultureCode);

            // The cached entry is the object the client returned, not the one passed in.
            sessionDataService.SetProductGroup(dto);

            return dto;
        }



        public override async Task<List<ProductGroupDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            var data = sessionDataService.GetProductGroups();

            // Paging on a cache hit is applied locally, with skip defaulting to 0 and take to
            // int.MaxValue; with 10 cached groups, skip 4 and no take yields the last 6.
            if (data != null && data.Count > 0 && (skip != null || take != null))
            {
                return data.Skip(skip ?? 0).Take(take ?? int.MaxValue).ToList();
            }

            // A cache hit without paging skips this block and returns the whole cached list.
            if (data == null || data.Count == 0)
            {
                data = await client.GetAsync<ProductGroupDTO>(Controller, null, skip, take, loadReferences, cultureCode);

                // The caller gets the requested page at once, while an unawaited background
                // request loads the full unpaged list with references and caches it. As a result,
                // even a paged call without references fills the cache with every group.
                if (!loadReferences)
                {
                    Task.Run(async () =>
                    {
                        var loadedDto = await client.GetAsync<ProductGroupDTO>(Controller, null, null, null, true, cultureCode);

                        sessionDataService.SetProductGroups(loadedDto);
                    });
                }
                else if (skip == null && take == null)
                {
                    // Only reached with references loaded and no paging, so the result is the
                    // whole list.
                    sessionDataService.SetProductGroups(data);
                }
            }

            return data;
        }

        public async Task<ProductGroupDTO?> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null)
        {
            var data = sessionDataService.GetProductGroup(entityId);

            if (data == null)
            {
                data = await client.GetByIdAsync<ProductGroupDTO>(entityId, Controller, null, loadReferences, cultureCode);

                // This follows the list read's pattern: the requested shape is returned at once,
                // and a reference-loaded copy is cached, fetched in the background when needed.
                if (!loadReferences)
                {
                    Task.Run(async () =>
                    {
                        var dto = await client.GetByIdAsync<ProductGroupDTO>(entityId, Controller, null, true, cultureCode);

                        sessionDataService.SetProductGroup(dto);
                    });
                }
                else
                {
                    sessionDataService.SetProductGroup(data);
                }
            }
            
            return data;
        }

        public override async Task DeleteAsync(Guid entityId)
        {
            // Evicting first makes a later GetByIdAsync for this id go back to the API.
            sessionDataService.RemoveProductGroup(entityId);

            await client.DeleteAsync(entityId, Controller);
        }

        /// <summary>
        /// It is assigned only through the Logger property, not the constructor, so it stays null
        /// until set.
        /// </summary>
        private ILogger<ProductGroupProxy> logger;
        public ILogger<ProductGroupProxy> Logger
        {
            get { return logger; }
            set { logger = value; }
        }


    }
}
