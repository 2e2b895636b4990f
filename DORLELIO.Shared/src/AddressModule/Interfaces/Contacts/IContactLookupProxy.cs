/*
 * Proxy for contact lookup entries. On top of the generic entity proxy it adds a phonetic search
 * by filter text and a query by one contact's id.
 */
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.Interfaces;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;

namespace DORLELIO.Shared.AddressModule.Interfaces.Contacts
{
    public interface IContactLookupProxy : IEntityProxy<ContactLookupDTO>
    {
        Task<List<ContactLookupDTO>> GetForPhoneticAsync(string filterString, string cultureCode = null);

        Task<List<ContactLookupDTO>> GetForContactAsync(Guid contactId, string cultureCode = null);
    }
}
