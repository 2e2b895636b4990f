/*
 * Caches rate templates per session in the same way packages are cached. Reads check
 * ISessionDataService first, fall back to the server, and may refresh the cache with a full load
 * in the background. Save stores the server's reply, and delete removes the cached entry before
 * the server call. Unlike packages, any paged or light list request schedules the background load,
 * which stores the complete, unpaged list with references.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.RateTemplates;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace DORLELIO.Shared.PricingSystemModule.Proxies.RateTemplates;
public class RateTemplateProxy : DORLELIOProxyBase<RateTemplateDTO>, IRateTemplateProxy
{
    private readonly IPMSApiClient apiClient;
    private readonly ISessionDataService sessionDataService;

    public override string Controller { get; set; } = "pricingsystem/RateTemplates";

    public RateTemplateProxy(
        IPMSApiClient apiClient,
        ISessionDataService sessionDataService
        ) : base(apiClient)
    {
        this.apiClient = apiClient;
        this.sessionDataService = sessionDataService;
    }

    public override async Task<List<RateTemplateDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string cultureCode = null)
    {
        List<RateTemplateDTO> lst = sessionDataService.GetRateTemplates();
        if (lst == null || lst.Count == 0)
        {
            lst = await apiClient.GetAsync<RateTemplateDTO>(Controller, null, skip, take, loadReferences, cultureCode);
            // Example: GetAsync(0, 10, true) with an empty cache returns the page and, in the
            // background, loads and caches the whole list. Only GetAsync(null, null, true) caches
            // its own reply directly, since only that reply is both complete and loaded with
            // references.
            if (!loadReferences || skip != null || take != null)
            {
                var task = Task.Run(async () =>
                {
                    List<RateTemplateDTO> lstFullDetails = await apiClient.GetAsync<RateTemplateDTO>(Controller, null, null, null, true, cultureCode);
                    sessionDataService.SetRateTemplates(lstFullDetails);
                });
            }
            else
            {
                sessionDataService.SetRateTemplates(lst);
            }
        }

        return lst;
    }

    public async Task<RateTemplateDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string culturceCode = null)
    {
        RateTemplateDTO rateTemplateDTO = sessionDataService.GetRateTemplate(entityId);
        if (rateTemplateDTO == null)
        {
            rateTemplateDTO = await apiClient.GetByIdAsync<RateTemplateDTO>(entityId, Controller, null, loadReferences, culturceCode);
            // As in GetAsync, a light reply is returned at once, and the full version replaces it
            // in the cache after the unawaited task finishes.
            if (!loadReferences)
            {
                var task = Task.Run(async () =>
                {
                    RateTemplateDTO rateTemplateFullInfo = await apiClient.GetByIdAsync<RateTemplateDTO>(entityId, Controller, null, true, culturceCode);
                    sessionDataService.SetRateTemplate(rateTemplateFullInfo);
                });
            }
            else
            {
                sessionDataService.SetRateTemplate(rateTemplateDTO);
            }
        }

        return rateTemplateDTO;
    }

    public async Task<RateTemplateDTO> SaveAsync(RateTemplateDTO entityDTO, string cultureCode = null)
    {
        RateTemplateDTO rateTemplateDTO = await apiClient.PostAsync<RateTemplateDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
        sessionDataService.SetRateTemplate(rateTemplateDTO);

        return rateTemplateDTO;
    }

    public override async Task DeleteAsync(Guid entityId)
    {
        sessionDataService.RemoveRateTemplate(entityId);

        await apiClient.DeleteAsync(entityId, Controller);
    }
}
