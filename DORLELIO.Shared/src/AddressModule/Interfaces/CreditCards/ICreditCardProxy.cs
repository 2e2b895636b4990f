using DORLELIO.Shared.Core.DTOs.AddressModule.CreditCards;
using DORLELIO.Shared.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.AddressModule.Interfaces.CreditCards
{
    /// <summary>
    /// Proxy for stored payment card tokens. It only holds tokens, not card data.
    /// </summary>
    public interface ICreditCardProxy : IEntityProxy<CreditCardDTO>
    {
        /// <summary>
        /// Returns a list of all credit card tokens used by the provided contact
        /// </summary>
        /// <param name="contactId">Contact Id</param>
        Task<List<CreditCardDTO>> GetForContactAsync(Guid contactId, string cultureCode = null);
    }
}
