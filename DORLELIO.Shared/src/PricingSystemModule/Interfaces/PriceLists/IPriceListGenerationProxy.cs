using System.Collections.Generic;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists
{
    /// <summary>
    /// Defines the proxy methods, that must be implemented for generating price lists in Blazor client
    /// </summary>
    public interface IPriceListGenerationProxy
    {
        /// <summary>
        /// Requests the commands server side to generate a price list with all the individual levels from child properties of currently loaded option
        /// </summary>
        Task<List<PriceListIndividualPriceAdjustmentBaseDTO>> GeneratePriceListIndividualChildLevelsAsync();

        /// <summary>
        /// Requests the commands server side to generate the PriceListRates for a given PriceList on the server. 
        /// </summary>
        /// <param name="entityDTO">PriceList, for which to generate the price list rates.</param>
        /// <returns></returns>
        Task<List<PriceListRateDTO>> GeneratePriceListRatesAsync(PriceListDTO entityDTO);
        
        /// <summary>
        /// Considers the specified price list and checks for missing price list rates without any required challenges.
        /// If there are any missing prices, the price list rates are readded using the repair logic implemented for inheritance. 
        /// </summary>
        /// <param name="entityDTO">Price list, of which the missing price list rates are to be restored.</param>
        /// <returns></returns>
        Task<List<PriceListRateDTO>> RepairPriceListAsync(PriceListDTO entityDTO);

        /// <summary>
        /// Get the PriceLists that can be inherited by a package invoicing child property. 
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        Task<List<PriceListDTO>> GetPriceListsForInheritanceAsync(System.Guid entityId);
    }
}
