/*
 * Asks for daily prices of one package, rate template and room category between DateFrom and
 * DateTo.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;
public class GetDailyPricesForDateRangePackageRateCategoryRequestDTO
{
    public Guid PackageId { get; set; }
    public Guid RateTemplateId { get; set; }
    public Guid RoomCategoryId { get; set; }
    public DateOnly DateFrom { get; set; }
    public DateOnly DateTo { get; set; }
}
