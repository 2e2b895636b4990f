/*
 * Forwards contact lookup reads and writes to the API client under a fixed route and returns the
 * client's result unchanged, with no caching or mapping. Besides the list, single, create, update
 * and delete calls, two queries use extra sub-paths: one puts a contact id in the path and one
 * sends a phonetic filter in the query string.
 */
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using Microsoft.Extensions.Logging;

namespace DORLELIO.Shared.AddressModule.Proxies.Contacts;

/// <summary>
/// This proxy does not derive from DORLELIOProxyBase, so it sets its own controller route and implements
/// CRUD directly.
/// </summary>
public class ContactLookupProxy : IContactLookupProxy
{
    private readonly IPMSApiClient apiClient;
    private readonly ILogger<ContactLookupProxy> logger;
    /// <summary>
    /// Readonly and fixed at construction, unlike the overridable Controller property of the
    /// proxies built on the base class.
    /// </summary>
    private readonly string controller = "address/ContactLookups";

    public ContactLookupProxy(IPMSApiClient apiClient, ILogger<ContactLookupProxy> logger)
    {
        this.apiClient = apiClient;
        this.logger = logger;
    }

    public async Task<List<ContactLookupDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
    {
        return await apiClient.GetAsync<ContactLookupDTO>(controller, null, skip, take, loadReferences, cultureCode);
    }

    public async Task<ContactLookupDTO> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = null)
    {
        return await apiClient.GetByIdAsync<ContactLookupDTO>(entityId, controller, null, loadReferences, cultureCode);
    }

    public async Task<ContactLookupDTO> PostAsync(ContactLookupDTO entityDTO, string? cultureCode = null)
    {
        // The named argument skips any optional parameters between the route and cultureCode, so
        // those keep their defaults.
        return await apiClient.PostAsync<ContactLookupDTO>(entityDTO, controller, cultureCode: cultureCode);
    }

    public async Task<ContactLookupDTO> PutAsync(Guid entityId, ContactLookupDTO entityDTO, string? cultureCode = null)
    {
        return await apiClient.PutAsync<ContactLookupDTO>(entityId, entityDTO, controller, cultureCode: cultureCode);
    }

    public async Task DeleteAsync(Guid entityId)
    {
        await apiClient.DeleteAsync(entityId, controller);
    }

    public async Task<List<ContactLookupDTO>> GetForContactAsync(Guid contactId, string? cultureCode = null)
    {
        // The Guid is written in its default hyphenated form, so the action becomes
        // GetForContactAsync/ followed by the 36-character id.
        return await apiClient.GetAsync<ContactLookupDTO>(controller, $"GetForContactAsync/{contactId}", cultureCode: cultureCode);
    }

    public async Task<List<ContactLookupDTO>> GetForPhoneticAsync(string filterString, string? cultureCode = null)
    {
        return await apiClient.GetAsync<ContactLookupDTO>(controller, "GetForPhoneticAsync?filterString=" + filterString, cultureCode: cultureCode);
    }
}
