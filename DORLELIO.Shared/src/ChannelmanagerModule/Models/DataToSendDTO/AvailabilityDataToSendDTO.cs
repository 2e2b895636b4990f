namespace DORLELIO.Shared.ChannelmanagerModule.Models.DataToSendDTO;

/// <summary>
/// AvailabilityDataToSendModel
/// </summary>
public class AvailabilityDataToSendDTO
{
    /// <summary>
    /// AvailabilityDataToSendDTO
    /// </summary>
    public AvailabilityDataToSendDTO()
    {
    }

    /// <summary>
    /// AvailabilityDataToSendDTO
    /// </summary>
    public AvailabilityDataToSendDTO(int availability, string mapping, DateOnly date, Guid? roomCategoryId = null)
    {
        // Availability is taken as given; a negative count is not rejected.
        Availability = availability;
        MappingCode = mapping;
        // From and To get the same date, so each instance covers a single day until a caller
        // widens the range.
        From = date;
        To = date;
        RoomCategoryId = roomCategoryId;
    }

    /// <summary>
    /// MappingCode
    /// </summary>
    public string? MappingCode { get; set; }
    /// <summary>
    /// Availability
    /// </summary>
    public int Availability { get; set; }
    /// <summary>
    /// From
    /// </summary>
    public DateOnly From { get; set; }
    /// <summary>
    /// To
    /// </summary>
    public DateOnly To { get; set; }
    /// <summary>
    /// RoomCategoryId
    /// </summary>
    public Guid? RoomCategoryId { get; set; }
}
