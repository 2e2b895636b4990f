namespace DORLELIO.Shared.ChannelmanagerModule.Models.ChangeDTO;

///<inheritdoc/>
public class AvailabilityChange
{
    /// <summary>
    /// RoomCategoryId
    /// </summary>
    public Guid? RoomCategoryId { get; set; }
    /// <summary>
    /// Date
    /// </summary>
    public DateOnly Date { get; set; }
}
