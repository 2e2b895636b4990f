/*
 * Identifies one daily price by date, package, room category and rate template, optionally
 * narrowed by person count, child level and bed type.
 */
namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s;

public class UpdateDailyPriceDTO {
    public Guid? Id { get; set; }
    public DateOnly Date { get; set; }
    public Guid PackageId { get; set; }
    public Guid RoomCategoryId { get; set; }
    public Guid RateTemplateId { get; set; }
    public int? PersonCount { get; set; }
    public Guid? ChildLevelId { get; set; }
    public int? BedType { get; set; }
    /// <summary>
    /// Nullable, so an absent price stays null rather than zero.
    /// </summary>
    public decimal? Value { get; set; }
}
