/*
 * Wraps daily prices as a list of DateRangeDailyPricesDTO entries.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
public class GetDailyPricesForDateRangePackageRateCategoryResponseDTO
{
    public List<DateRangeDailyPricesDTO> DailyPrices { get; set; }
}
