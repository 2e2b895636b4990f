/*
 * Calls the contacts API route for contact data and for the links between contacts and other
 * records. Reads by relation build a "relation/id" sub-path for the API client's GetForAsync. The
 * matching Post methods send a list of ids to the same sub-path and get a contact list back.
 * SaveAsync, GetSimilarContacts and GetContactsOnDemand post a whole object, either a contact or a
 * Telerik DataSourceRequest, to a named action.
 */
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using Telerik.DataSource;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.AddressModule.Proxies.Contacts;

public class ContactProxy : DORLELIOProxyBase<ContactDTO>, IContactProxy
{
    private readonly IPMSApiClient apiClient;
    public override string Controller { get; set; } = "address/Contacts";

    public ContactProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    public async Task<List<ContactDTO>> GetForAddressAsync(Guid addressId, string? cultureCode)
    {
        // Unlike the other relation reads, cultureCode has no default here, so callers must pass
        // it explicitly, even as null.
        return await apiClient.GetForAsync<ContactDTO>(Controller, $"address/{addressId}", cultureCode);
    }

    public async Task<List<ContactDTO>> GetForInvoiceContactAsync(Guid invoiceContactId, string? cultureCode = null)
    {
        return await apiClient.GetForAsync<ContactDTO>(Controller, $"invoiceContact/{invoiceContactId}", cultureCode);
    }

    public async Task<List<ContactDTO>> GetForReservationAsync(Guid reservationId, string? cultureCode = null)
    {
        return await apiClient.GetForAsync<ContactDTO>(Controller, $"reservation/{reservationId}", cultureCode);
    }

    public async Task<List<ContactDTO>> PostForReservationAsync(Guid reservationId, List<Guid> contactIds, string? cultureCode = null)
    {
        // The ids travel in the request body, and the returned list is whatever contacts the
        // server sends back.
        return await apiClient.PostForAsync<ContactDTO>(contactIds, Controller, $"reservation/{reservationId}", cultureCode);
    }

    public async Task<List<ContactDTO>> GetInvoiceContactsForContactAsync(Guid contactId, string? cultureCode = null)
    {
        return await apiClient.GetForAsync<ContactDTO>(Controller, $"invoiceContacts/{contactId}", cultureCode);
    }

    public async Task<List<ContactDTO>> PostInvoiceContactsForContactAsync(Guid contactId, List<Guid> invoiceContacts, string? cultureCode = null)
    {
        return await apiClient.PostForAsync<ContactDTO>(invoiceContacts, Controller, $"invoiceContacts/{contactId}", cultureCode);
    }

    public async Task<ContactDTO> SaveAsync(ContactDTO contactDTO, string? cultureCode = null)
    {
        return await apiClient.PostAsync<ContactDTO>(contactDTO, Controller, "SaveAsync", cultureCode);
    }

    public async Task<List<ContactDTO>> GetSimilarContacts(ContactDTO contact, bool loadReferences = true, string? cultureCode = null)
    {     
        return await apiClient.PostForAsync<ContactDTO>(contact, Controller, "GetSimilarContacts", cultureCode);
    }

    public async Task<ViewDataEnvelopeDTO<ContactDTO>> GetContactsOnDemand(DataSourceRequest request, bool loadReferences = false, string? cultureCode = null)
    {
        // Unlike the overload SaveAsync uses, this PostAsync overload receives loadReferences
        // ahead of the action name, and the reply is read as a ViewDataEnvelopeDTO of contacts
        // instead of a plain list.
        return await apiClient.PostAsync<ViewDataEnvelopeDTO<ContactDTO>>(request, Controller, loadReferences, "GetContactsOnDemand", cultureCode);
    }
}
