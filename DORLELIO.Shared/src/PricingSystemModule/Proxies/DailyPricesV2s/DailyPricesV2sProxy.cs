/*
 * Reads and saves daily prices for room categories, packages and rate templates through one
 * controller route. A single-day save returns the saved DTO. The date-range save and the
 * date-range lookup return a DORLELIOResult wrapper instead. Lookups by year are GET requests that
 * carry the ids and years in the path, while the date-range lookup posts a request object.
 */
using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.PricingSystemModule.Interfaces.DailyPricesV2s;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Shared.PricingSystemModule.Proxies.DailyPricesV2s;

public class DailyPricesV2sProxy : DORLELIOProxyBase<DailyPricesV2DTO>, IDailyPricesV2sProxy
{
    private readonly IPMSApiClient client;

	public override string Controller { get; set; } = "pricingsystem/DailyPricesV2s";
	public DailyPricesV2sProxy(IPMSApiClient client) : base(client)
	{
		this.client = client;
    }

    public async Task<DailyPricesV2DTO> SaveAsync(UpdateDailyPriceDTO dailyPriceDTO, string cultureCode = null)
    {
        return await client.PostAsync<DailyPricesV2DTO>(dailyPriceDTO, Controller, "SaveAsync", cultureCode);
    }

    /// <summary>
    /// Date range save returns a DORLELIOResult wrapper, so the caller must check the result rather than
    /// rely on an exception.
    /// </summary>
    public async Task<DORLELIOResult<SaveAsDateRangeDailyPriceResponseDTO>> SaveAsDateRangeDailyPriceAsync(SaveAsDateRangeDailyPriceRequestDTO request, string cultureCode = null)
    {
        // The action name here differs from the method name because it has no Async suffix.
        return await client.PostAsync<DORLELIOResult<SaveAsDateRangeDailyPriceResponseDTO>>(request, Controller, $"SaveAsDateRangeDailyPrice", cultureCode);
    }

    public async Task<List<DailyPricesV2DTO>> GetForRoomCategoryAsync(Guid roomCategoryId, int year, string cultureCode = null)
    {
        return await client.GetForAsync<DailyPricesV2DTO>(Controller, $"GetByRoomCategoryId/{roomCategoryId}/{year}", cultureCode);
    }

    public async Task<List<DailyPricesV2DTO>> GetForPackageRateCategoryAsync(Guid packageId, Guid rateTemplateId,
        Guid roomCategoryId, int year, int? secondYear, string cultureCode = null)
    {
        // When secondYear is null, the interpolation writes nothing for it, so the path ends in a
        // slash after the year. When secondYear has a value, it adds a second year segment.
        return await client.GetForAsync<DailyPricesV2DTO>(Controller,
            $"GetForPackageRateCategory/{packageId}/{rateTemplateId}/{roomCategoryId}/{year}/{secondYear}", cultureCode);
    }

    public async Task<DORLELIOResult<GetDailyPricesForDateRangePackageRateCategoryResponseDTO>>
        GetForDateRangePackageRateCategoryAsync(GetDailyPricesForDateRangePackageRateCategoryRequestDTO request)
    {
        // The request travels in the body of a POST instead of in the path, and no culture code is
        // passed.
        return await client.PostAsync<DORLELIOResult<GetDailyPricesForDateRangePackageRateCategoryResponseDTO>>(request,
            Controller, $"GetForDateRangePackageRateCategory");
    }
}
