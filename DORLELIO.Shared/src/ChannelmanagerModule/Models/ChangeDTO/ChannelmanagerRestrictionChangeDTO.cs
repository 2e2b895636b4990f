namespace DORLELIO.Shared.ChannelmanagerModule.Models.ChangeDTO;

/// <summary>
/// ChannelmanagerRestrictionChangeDTO
/// </summary>
public class ChannelmanagerRestrictionChangeDTO
{
    /// <summary>
    /// RestrictionId
    /// </summary>
    public Guid RestrictionId { get; set; }
    /// <summary>
    /// RoomCategoryId
    /// </summary>
    public Guid RoomCategoryId { get; set; }
    /// <summary>
    /// Date
    /// </summary>
    public DateOnly Date { get; set; }
}
