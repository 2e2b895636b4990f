namespace DORLELIO.Shared.ChannelmanagerModule.Models.ChangeDTO;

/// <summary>
/// ChannelmanagerPriceChangeDTO
/// </summary>
public class ChannelmanagerPriceChangeDTO
{
    /// <summary>
    /// RoomCategoryId
    /// </summary>
    public Guid RoomCategoryId { get; set; }
    /// <summary>
    /// RateTemplateId
    /// </summary>
    public Guid RateTemplateId { get; set; }
    /// <summary>
    /// PackageId
    /// </summary>
    public Guid PackageId { get; set; }
    /// <summary>
    /// Date
    /// </summary>
    public DateOnly Date { get; set; }
    /// <summary>
    /// Price
    /// </summary>
    public decimal Price { get; set; }
    /// <summary>
    /// Occupancy
    /// </summary>
    public int? Occupancy { get; set; }
    /// <summary>
    /// ChildLevelId
    /// </summary>
    public Guid? ChildLevelId { get; set; }
}
