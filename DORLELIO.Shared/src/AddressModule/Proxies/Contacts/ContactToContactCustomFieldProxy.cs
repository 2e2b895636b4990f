/*
 * Adds one query to the shared proxy base: it lists the custom field values linked to a given
 * contact, with optional paging and reference loading.
 */
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.AddressModule.Proxies.Contacts;

public class ContactToContactCustomFieldProxy : DORLELIOProxyBase<ContactToContactCustomFieldDTO>, IContactToContactCustomFieldProxy
{
    private readonly IPMSApiClient apiClient;
    public override string Controller { get; set; } = "address/ContactToContactCustomFields";

    public ContactToContactCustomFieldProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    public async Task<List<ContactToContactCustomFieldDTO>> GetContactCustomFieldsForContactAsync(Guid contactId, int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null)
    {
        // The contact id is a path segment after the action name, while skip, take, loadReferences
        // and cultureCode go to the client as they would for a plain list read.
        return await apiClient.GetAsync<ContactToContactCustomFieldDTO>(Controller, $"GetContactCustomFieldsForContactAsync/{contactId}", skip, take, loadReferences, cultureCode);
    }
}
