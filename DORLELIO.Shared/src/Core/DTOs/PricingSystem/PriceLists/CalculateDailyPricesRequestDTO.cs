/*
 * Bundles a hotel's price lists, daily prices and price list assignments into one request for
 * daily price calculation, holding no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;

public class CalculateDailyPricesRequestDTO
{
    public Guid HotelId { get; set; }
    public List<PriceListDTO> PriceLists { get; set; }
    public List<DailyPricesV2s.DailyPricesV2DTO> DailyPrices { get; set; }
    public List<DailyPricesV2s.PriceListAssingmentV2DTO> PriceListAssingments { get; set; }
}
