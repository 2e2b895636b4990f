/*
 * Asks the server to fill a price list's prices by inheritance, either from another existing price
 * list or from a price list rate, and returns the resulting price list. Both calls post the whole
 * list to one fixed route and differ only in the action name.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.PriceLists;

public class PriceListCalculationProxy : IPriceListCalculationProxy
{
    private IPMSApiClient client;
    private string controller = "pricingsystem/PriceListCalculations";

    public PriceListCalculationProxy(IPMSApiClient client)
    {
        this.client = client;
    }

    public async Task<PriceListDTO> InheritPricesFromExistingPriceListAsync(PriceListDTO priceList)
    {
        return await client.PostAsync<PriceListDTO>(priceList, controller, "InheritPricesFromExistingPriceListAsync");
    }

    public async Task<PriceListDTO> InheritPricesFromPriceListRateAsync(PriceListDTO priceList)
    {
        return await client.PostAsync<PriceListDTO>(priceList, controller, "InheritPricesFromPriceListRateAsync");
    }
}
