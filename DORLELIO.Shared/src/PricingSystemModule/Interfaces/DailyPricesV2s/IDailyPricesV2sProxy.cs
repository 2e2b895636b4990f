using DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.PricingSystemModule.Interfaces.DailyPricesV2s
{
    /// <summary>
    /// Proxy for daily prices, adding per-category, per-package and date-range queries and saves.
    /// </summary>
    public interface IDailyPricesV2sProxy : IEntityProxy<DailyPricesV2DTO>
    {
        /// <summary>
        /// Returns the prices for one room category within a single year.
        /// </summary>
        Task<List<DailyPricesV2DTO>> GetForRoomCategoryAsync(Guid roomCategoryId, int year, string? cultureCode = null);
        /// <summary>
        /// Takes an update DTO, not the entity DTO, and returns the stored daily price.
        /// </summary>
        Task<DailyPricesV2DTO> SaveAsync(UpdateDailyPriceDTO dailyPriceDTO, string? cultureCode = null);

        /// <summary>
        /// Saves one price over a date range; failures come back inside the DORLELIOResult.
        /// </summary>
        Task<DORLELIOResult<SaveAsDateRangeDailyPriceResponseDTO>> SaveAsDateRangeDailyPriceAsync(SaveAsDateRangeDailyPriceRequestDTO requestDTO, string? cultureCode = null);

        /// <summary>
        /// Gets year daily prices for combination of specified package, rate template and room category.
        /// <para/>
        /// If <paramref name="secondYear"/> is not null, the returned collection includes daily prices for both years,
        /// filtered by "day of year" portion of its date like follows.
        /// <para/>
        /// Given the actual dates:
        /// <para/>
        /// from 2023-12-20(first year) to 2023-12-31(first year) AND
        /// <para/>
        /// from 2023-01-01(first year) to 2023-12-31(first year) AND
        /// <para/>
        /// from 2024-01-01(second year) to 2024-12-30(second year)
        /// <para/>
        /// the filter condition will be:
        /// <para/>
        /// for the records having date years equal to <paramref name="year"/>,
        /// the condition is:
        /// <para/>
        /// (daily_price_date >= filterDate1 AND daily_price_date &lt;= filterDate3)
        /// OR
        /// (daily_price_date >= filterDate2 AND daily_price_date &lt;= filterDate3)
        /// <para/>
        /// ...AND for the records having date years equal to <paramref name="secondYear"/>,
        /// the condition is:
        /// <para/>
        /// (daily_price_date >= filterDate1 AND daily_price_date &lt;= filterDate1WithSecondYear)
        /// OR
        /// (daily_price_date >= filterDate2 AND daily_price_date &lt;= filterDate1WithSecondYear)
        /// OR
        /// (daily_price_date >= filterDate3WithSecondYear AND daily_price_date &lt;= filterDate1WithSecondYear)
        /// <para/>
        /// where filterDate1 is 20.12. (DD.MM.), filterDate2 is 01.01. and filterDate3 is 31.12.
        /// <para/>
        /// In other words, it returns daily prices related to period 20.12.YYYY~31.12.YYYY (first year portion),
        /// plus daily prices related to period 01.01.~20.12. (second year portion).
        /// </summary>
        Task<List<DailyPricesV2DTO>> GetForPackageRateCategoryAsync(Guid packageId, Guid rateTemplateId, Guid roomCategoryId, int year, int? secondYear, string? cultureCode = null);


        /// <summary>
        /// Returns its outcome in a DORLELIOResult and takes no culture argument.
        /// </summary>
        Task<DORLELIOResult<GetDailyPricesForDateRangePackageRateCategoryResponseDTO>> GetForDateRangePackageRateCategoryAsync(GetDailyPricesForDateRangePackageRateCategoryRequestDTO request);
    }
}
