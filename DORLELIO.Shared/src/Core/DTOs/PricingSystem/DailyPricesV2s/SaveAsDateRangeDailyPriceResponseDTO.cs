/*
 * Returns one DateRangeDailyPricesDTO; null! suppresses warnings without supplying a value.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
public class SaveAsDateRangeDailyPriceResponseDTO
{
    public DateRangeDailyPricesDTO DateRangeDailyPrices { get; set; } = null!;
}
