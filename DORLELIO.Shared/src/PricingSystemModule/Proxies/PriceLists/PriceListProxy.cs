/*
 * Extends the base price-list proxy with three additions: a save that takes a request object, a
 * lookup of descendant price lists by id, and a check of whether price lists are busy.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.PriceLists;

public class PriceListProxy : DORLELIOProxyBase<PriceListDTO>, IPriceListProxy
{
    private readonly IPMSApiClient client;
    public override string Controller { get; set; } = "pricingsystem/PriceLists";

    public PriceListProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<PriceListDTO> SaveAsync(PriceListSaveRequestDTO entityDTO, string cultureCode = null)
    {
        // The request DTO is sent, but the reply is read as a full PriceListDTO.
        return await client.PostAsync<PriceListDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
    }

    public async Task<List<PriceListDTO>> GetDescendantPriceListsAsync(Guid entityId, string cultureCode = null)
    {
        return await client.GetForAsync<PriceListDTO>(Controller, $"GetDescendantPriceListsAsync/{entityId}", cultureCode);
    }

    public async Task<bool> ArePriceListsBusy()
    {
            // The busy flag comes back through GetByIdAsync, called with a null id and the action
            // name as the last argument, and is read directly as a bool.
            return await client.GetByIdAsync<bool>(null, $"{Controller}", $"ArePriceListsBusy");
    }
}
