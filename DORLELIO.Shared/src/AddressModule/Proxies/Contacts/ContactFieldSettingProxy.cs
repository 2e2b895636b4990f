/*
 * Serves contact field settings through a read-through cache held by the session data service, and
 * calls the API client when the cache misses. GetAsync and GetByIdAsync return the API's answer at
 * once. When that answer lacks references, or is only a page, they start an unawaited background
 * fetch of the complete, reference-loaded data to fill the cache. SaveAsync and DeleteAsync evict
 * the cached entry so the next read goes to the server. The request-source, field-type and
 * request-sources lookups never touch the cache.
 */
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AddressModule.Proxies.Contacts;

public class ContactFieldSettingProxy : DORLELIOProxyBase<ContactFieldSettingDTO>, IContactFieldSettingProxy
{
    private readonly IPMSApiClient apiClient;
    private readonly ISessionDataService sessionDataService;
    public override string Controller { get; set; } = "address/ContactFieldSettings";

    public ContactFieldSettingProxy(IPMSApiClient apiClient, ISessionDataService sessionDataService) : base(apiClient)
    {
        this.apiClient = apiClient;
        this.sessionDataService = sessionDataService;
    }
    public override async Task<List<ContactFieldSettingDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
    {    
        var result = sessionDataService.GetContactFieldSettings();
        // A cached list is returned as is, whatever skip, take, loadReferences or cultureCode ask
        // for; only a null or empty cache leads to a server call.
        if (result == null || result.Count == 0)
        {
            result = await apiClient.GetAsync<ContactFieldSettingDTO>(Controller, null, skip, take, loadReferences, cultureCode);

            //If references are not loaded or only a page was fetched, get the full list from the server in a task.
            if (!loadReferences || skip != null || take != null)
            {
                // The task is discarded rather than awaited, so the caller gets the partial result
                // at once and the cache fills later; calls made before it finishes miss the cache
                // and go to the API again.
                _ = Task.Run(async () =>
                {                   
                    var resultWithReferences = await apiClient.GetAsync<ContactFieldSettingDTO>(Controller, null, null, null, true, cultureCode);
                    sessionDataService.SetContactFieldSettings(resultWithReferences);
                });
            }
            else
            {
                //If references are already loaded, set them in session data service
                sessionDataService.SetContactFieldSettings(result);
            }
        }
        return result;
    }

    public async Task<ContactFieldSettingDTO?> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null)
    {
        var result = sessionDataService.GetContactFieldSetting(entityId);
        if (result == null)
        {
            result = await apiClient.GetByIdAsync<ContactFieldSettingDTO>(entityId, Controller, null, loadReferences, cultureCode);
            //If references are not loaded, get them from the server in a task.
            if (!loadReferences)
            {
                _ = Task.Run(async () =>
                {
                    var resultWithReferences = await apiClient.GetByIdAsync<ContactFieldSettingDTO>(entityId, Controller, null, true, cultureCode);
                    sessionDataService.SetContactFieldSetting(resultWithReferences);
                });
            }
            else
            {
                //If references are already loaded, set them session data service
                sessionDataService.SetContactFieldSetting(result);
            }
        }

        return result;
    }

    public async Task<List<ContactFieldSettingDTO>> GetAsyncForRequestSource(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
    {
        return await apiClient.GetAsync<ContactFieldSettingDTO>(Controller, "GetAsyncForRequestSource", skip, take, loadReferences, cultureCode);
    }

    public async Task<ContactFieldSettingDTO> SaveAsync(ContactFieldSettingDTO contactFieldSetting, string? cultureCode = null)
    {
        var result = await apiClient.PostAsync<ContactFieldSettingDTO>(contactFieldSetting, Controller, "SaveAsync", cultureCode);
        // Evicting first makes the following GetByIdAsync miss the cache, fetch the saved entity
        // with references and store that copy, so the caller and the cache both see the server's
        // version rather than the posted DTO.
        sessionDataService.RemoveContactFieldSetting(result.Id);
        return (await GetByIdAsync(result.Id, true, cultureCode))!;
    }

    public async Task<ContactFieldSettingDTO?> GetContactFieldSettingByFieldType(string fieldType)
    {
        // No entity id is passed; the field type is appended as a path segment, so "Email" becomes
        // GetContactFieldSettingByFieldType/Email.
        return await apiClient.GetByIdAsync<ContactFieldSettingDTO>(null, Controller, "GetContactFieldSettingByFieldType/" + fieldType);
    }

    public override async Task DeleteAsync(Guid entityId)
    {
        sessionDataService.RemoveContactFieldSetting(entityId);
        await apiClient.DeleteAsync(entityId, Controller);
    }

    public async Task<List<RequestSource>> GetRequestSourcesAsync()
    {
        return await apiClient.GetAsync<RequestSource>(Controller, "GetRequestSources");
    }
}
