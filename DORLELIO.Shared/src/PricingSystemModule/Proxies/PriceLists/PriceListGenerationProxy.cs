/*
 * Triggers server-side generation and repair of price-list data and reads the price lists a given
 * list may inherit from. The generation and repair calls post to one fixed route and return the
 * resulting rate or adjustment lists. The inheritance lookup is a GET with the current list's id
 * in the path.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.PriceLists;

public class PriceListGenerationProxy : IPriceListGenerationProxy
{
    private IPMSApiClient client;
    private string controller = "pricingsystem/PriceListGeneration";

    public PriceListGenerationProxy(IPMSApiClient client)
    {
        this.client = client;
    }
    
    public async Task<List<PriceListIndividualPriceAdjustmentBaseDTO>> GeneratePriceListIndividualChildLevelsAsync()
    {
        // Posts a null body, so no price list data is sent with this request.
        return await client.PostAsync<List<PriceListIndividualPriceAdjustmentBaseDTO>>(null, controller, "GeneratePriceListIndividualChildLevelsAsync");
    }

    public async Task<List<PriceListRateDTO>> GeneratePriceListRatesAsync(PriceListDTO priceListDTO)
    {
        return await client.PostAsync<List<PriceListRateDTO>>(priceListDTO, controller, "GeneratePriceListRatesAsync");
    }

    public async Task<List<PriceListRateDTO>> RepairPriceListAsync(PriceListDTO priceList)
    {
        return await client.PostAsync<List<PriceListRateDTO>>(priceList, controller, "RepairPriceListAsync");
    }

    public async Task<List<PriceListDTO>> GetPriceListsForInheritanceAsync(Guid currentPriceListId)
    {
        return await client.GetForAsync<PriceListDTO>(controller, $"GetPriceListsForInheritanceAsync/{currentPriceListId}");
    }
}
