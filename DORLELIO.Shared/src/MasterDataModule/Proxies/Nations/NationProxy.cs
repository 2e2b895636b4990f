/*
 * Serves nations from a per-session cache held by ISessionDataService and calls the API client
 * when the cache has nothing. List reads return ranked nations first, and GetFilteredAsync narrows
 * the list by its enabled flags. Reads by id fill the cache with reference-loaded entries, while
 * DeleteAsync evicts the cached entry before the server delete.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Nations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Nations
{
    public class NationProxy : DORLELIOProxyBase<NationDTO>, INationProxy
    {

        private readonly IPMSApiClient apiClient;
        private readonly ISessionDataService sessionDataService;


        public override string Controller { get; set; } = $"masterdata/Nations";

        public NationProxy(IPMSApiClient apiClient, ISessionDataService sessionDataService)
            : base(apiClient)
        {
            this.apiClient = apiClient;
            this.sessionDataService = sessionDataService;
        }

        public async override Task<List<NationDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
        {
            // A non-empty cached list is used whole, so skip and take only shape the request made
            // on a cache miss.
            List<NationDTO> dto = sessionDataService.GetNations();
            if (dto == null || dto.Count == 0)
            {
                dto = await apiClient.GetAsync<NationDTO>(Controller, null, skip, take, loadReferences, cultureCode);
                // Only an unpaged result is the whole nation list, so only that is cached.
                if (skip == null && take == null)
                {
                    sessionDataService.SetNations(dto);
                }
            }

            // Nations with Rank above zero come first in ascending rank, then the rest by name;
            // for example A=2, B=0, C=1, D=-1 gives C, A, B, D.
            var dtorank = dto.Where(x => x.Rank > 0).OrderBy(x => x.Rank).ToList();
            var dtoNoRank = dto.Where(x => x.Rank <= 0).OrderBy(x => x.Name).ToList();
            dto = dtorank.Concat(dtoNoRank).ToList();
            return dto;
        }

        public async Task<NationDTO?> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null)
        {
            var data = sessionDataService.GetNation(entityId);

            if (data == null)
            {
                data = await apiClient.GetByIdAsync<NationDTO>(entityId, Controller, null, loadReferences, cultureCode);

                // Without references, the caller gets the lighter result at once, while an
                // unawaited background request loads the same nation with references and caches
                // that copy instead.
                if (!loadReferences)
                {
                    Task.Run(async () =>
                    {
                        var dto = await apiClient.GetByIdAsync<NationDTO>(entityId, Controller, null, true, cultureCode);

                        sessionDataService.SetNation(dto);
                    });
                }
                else
                {
                    sessionDataService.SetNation(data);
                }
            }

            return data;
        }

        public async Task<List<NationDTO>> GetFilteredAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null, bool onlyEnabledEntries = false, bool onlyLanguageEnabledEntries = false)
        {
            List<NationDTO> dto = sessionDataService.GetNations();
            if (dto == null || dto.Count == 0)
            {
                // Calling GetAsync unpaged with references means a miss here also fills the
                // session list for later calls, and the result arrives rank-ordered.
                dto = await GetAsync(loadReferences: true, cultureCode: cultureCode);

            }

            List<NationDTO> result = dto.ToList();
            // Each flag that is set narrows the list; with neither set, all nations are returned.
            if (onlyEnabledEntries)
                result = result.Where(x => x.Enabled).ToList();

            if (onlyLanguageEnabledEntries)
            {
                result = result.Where(x => x.LanguageEnabled).ToList();
            }
            return result;
        }

        public override async Task DeleteAsync(Guid entityId)
        {
            // Removing the cache entry first makes a later GetByIdAsync for this id ask the API
            // again.
            sessionDataService.RemoveNation(entityId);

            await apiClient.DeleteAsync(entityId, Controller);
        }
        
    }
}
