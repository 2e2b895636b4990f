using DORLELIO.Shared.Core.Enums.Shared;

namespace DORLELIO.Shared.Core.DTOs.Shared;

/// <summary>
/// UI transfer object for protocol entries
/// </summary>
public class ProtocolEntryDTO {

    /// <summary>
    /// The ID of the Hotel the entry is associated with
    /// </summary>
    public Guid HotelId { get; set; }


    /// <summary>
    /// The identification of the user that triggered the entry
    /// </summary>
    public string User { get; set; }


    /// <summary>
    /// Timestamp
    /// </summary>
    public DateTime TimeStamp { get; set; }


    /// <summary>
    /// Log level
    /// </summary>
    public ProtocolLevel ProtocolLevel { get; set; }


    /// <summary>
    /// Actual message
    /// </summary>
    public string Text { get; set; }
}
