/*
 * Proxy for ContactToContactCustomFieldDTO that adds one query to IEntityProxy: the custom field
 * entries of a single contact.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.AddressModule.Interfaces.Contacts;

public interface IContactToContactCustomFieldProxy : IEntityProxy<ContactToContactCustomFieldDTO>
{
    /// <summary>
    /// Skip and take are optional paging values, and references stay unloaded by default.
    /// </summary>
    public Task<List<ContactToContactCustomFieldDTO>> GetContactCustomFieldsForContactAsync(Guid contactId, int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = null);
}
