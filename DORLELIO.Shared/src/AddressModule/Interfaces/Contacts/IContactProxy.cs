using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.DataSource;

namespace DORLELIO.Shared.AddressModule.Interfaces.Contacts
{
    /// <summary>
    /// Proxy for contacts. Every method takes an optional culture code for localized results.
    /// </summary>
    public interface IContactProxy : IEntityProxy<ContactDTO>
    {

        Task<ContactDTO> SaveAsync(ContactDTO contactDTO, string cultureCode = null);

        Task<List<ContactDTO>> GetForAddressAsync(Guid addressId, string cultureCode = null);

        /// <summary>
        /// Despite the method name, the key passed in is a product group id.
        /// </summary>
        Task<List<ContactDTO>> GetForInvoiceContactAsync(Guid productGroupId, string cultureCode = null);

        /// <summary>
        /// Loads from the database all Guests of Guest / Kid who are considered an invoice contact of the provided company
        /// </summary>
        /// <param name="contactId">Identifier for the Company</param>
        /// <returns>A list of all Guests that are an invoice contact for the company given </returns>
        Task<List<ContactDTO>> GetInvoiceContactsForContactAsync(Guid contactId, string cultureCode = null);

        /// <summary>
        /// Assigns the given contact ids to the contact as invoice contacts. Returns the resulting
        /// contacts.
        /// </summary>
        Task<List<ContactDTO>> PostInvoiceContactsForContactAsync(Guid contactId, List<Guid> invoiceContacts, string cultureCode = null);

        /// <summary>
        /// Links the given contacts to a reservation and returns them.
        /// </summary>
        Task<List<ContactDTO>> PostForReservationAsync(Guid reservationId, List<Guid> contactIds, string cultureCode = null);

        /// <summary>
        /// References are loaded by default here, while GetContactsOnDemand defaults to not loading
        /// them.
        /// </summary>
        Task<List<ContactDTO>> GetSimilarContacts(ContactDTO contact, bool loadReferences = true, string cultureCode = null);

        /// <summary>
        /// Server-side paging, sorting and filtering driven by a Telerik DataSourceRequest. The
        /// result comes back wrapped in a view envelope.
        /// </summary>
        Task<ViewDataEnvelopeDTO<ContactDTO>> GetContactsOnDemand(DataSourceRequest request, bool loadReferences = false, string cultureCode = null);
    }
}
