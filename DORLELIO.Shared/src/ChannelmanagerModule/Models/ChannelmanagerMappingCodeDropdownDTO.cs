/*
 * Dropdown item with an id, a display name and optional room category, rate template, package or
 * article ids.
 */
namespace DORLELIO.Shared.ChannelmanagerModule.Models;

public class ChannelmanagerMappingCodeDropdownDTO
{
    public Guid Id { get; set; }
    public Guid? RoomCategoryId { get; set; }
    public Guid? RateTemplateId { get; set; }
    public Guid? PackageId { get; set; }
    public Guid? ArticleId { get; set; }
    public String Name { get; set; }
}
