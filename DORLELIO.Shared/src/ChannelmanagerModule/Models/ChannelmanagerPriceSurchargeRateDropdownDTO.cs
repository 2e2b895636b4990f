/*
 * Dropdown item with an id, a display name and optional room category, rate template and package
 * ids.
 */
namespace DORLELIO.Shared.ChannelmanagerModule.Models;
public class ChannelmanagerPriceSurchargeRateDropdownDTO
{
    public Guid Id { get; set; }
    public Guid? RoomCategoryId { get; set; }
    public Guid? RateTemplateId { get; set; }
    public Guid? PackageId { get; set; }
    public String Name { get; set; }
}
