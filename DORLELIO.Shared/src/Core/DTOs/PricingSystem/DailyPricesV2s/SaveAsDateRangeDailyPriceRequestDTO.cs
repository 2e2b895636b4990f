/*
 * Pairs one UpdateDailyPriceDTO with a date range; null! only silences nullable warnings, so
 * callers must set it.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
public class SaveAsDateRangeDailyPriceRequestDTO
{
    public UpdateDailyPriceDTO UpdateDailyPrice { get; set; } = null!;
    public DateOnly DateFrom { get; set; }
    public DateOnly DateTo { get; set; }
}
