using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists
{
    /// <summary>
    /// Defines the proxy methods, that must be implemented for calculating price lists in Blazor client
    /// </summary>
    public interface IPriceListCalculationProxy
    {
        /// <summary>
        /// Requests the server to inherit the prices of the given price list from an existing price list
        /// </summary>
        /// <param name="entityDTO">Price list to inherit prices for</param>
        Task<PriceListDTO> InheritPricesFromExistingPriceListAsync(PriceListDTO entityDTO);
        
        /// <summary>
        /// Requests the server to inherit the prices of the given price list from a price list rate
        /// </summary>
        /// <param name="entityDTO">Price list to inherit prices for</param>
        Task<PriceListDTO> InheritPricesFromPriceListRateAsync(PriceListDTO entityDTO);
        
    }
}
