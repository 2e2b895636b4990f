using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;

#nullable enable

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists
{
    /// <summary>
    /// Defines the methods that Price Lists must implement
    /// </summary>
    public interface IPriceListProxy : Core.Interfaces.IEntityProxy<PriceListDTO>
    {
        /// <summary>
        /// Saves the Price List Save Request on the server. 
        /// </summary>
        /// <param name="priceListSaveRequest">The save request of the PriceList to be saved.</param>
        /// <returns>The saved PriceList retrieved from the server</returns>
        Task<PriceListDTO?> SaveAsync(PriceListSaveRequestDTO priceListSaveRequest, string? cultureCode = null);
        
        /// <summary>
        /// Gets the descendant Price Lists for the Price List with the given Id. 
        /// </summary>
        /// <param name="entityId">GUID of the PriceList to get the descendants for.</param>
        /// <returns>List of descendant Price Lists</returns>
        Task<List<PriceListDTO>> GetDescendantPriceListsAsync(Guid entityId, string? cultureCode = null);
        
        /// <summary>
        /// Returns an indication about whether the server currently keeps Price List generation Locks. 
        /// </summary>
        /// <returns>false, if no Locks exist, true if Locks exist</returns>
        Task<bool> ArePriceListsBusy();        
    }
}
