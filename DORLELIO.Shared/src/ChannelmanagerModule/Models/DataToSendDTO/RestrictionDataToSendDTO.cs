namespace DORLELIO.Shared.ChannelmanagerModule.Models.DataToSendDTO;

/// <summary>
/// RestrictionDataToSendDTO
/// </summary>
public class RestrictionDataToSendDTO
{
    /// <summary>
    /// RestrictionDataToSendDTO
    /// </summary>
    public RestrictionDataToSendDTO()
    {
    }

    /// <summary>
    /// RestrictionDataToSendDTO
    /// </summary>
    public RestrictionDataToSendDTO(string mappingCategory, string mappingRate, DateOnly date, bool isPackage = false, int? availability = null, int? occupancy = null, decimal? price = null, Guid? roomCategoryId = null)
    {
        // Only the values passed here are set; Cta, Ctd, NoBooking, the length-of-stay limits and
        // the pre-booking limits stay null until assigned.
        MappingCodeCategory = mappingCategory;
        MappingCodeRate = mappingRate;
        // From and To start on the same day, so each instance describes one date.
        From = date;
        To = date;
        Availability = availability;
        Occupancy = occupancy;
        Price = price;
        IsPackage = isPackage;
        RoomCategoryId = roomCategoryId;
    }

    /// <summary>
    /// MappingCodeCategory
    /// </summary>
    public string? MappingCodeCategory { get; set; }
    /// <summary>
    /// MappingCodeRate
    /// </summary>
    public string? MappingCodeRate { get; set; }
    /// <summary>
    /// From
    /// </summary>
    public DateOnly From { get; set; }
    /// <summary>
    /// To
    /// </summary>
    public DateOnly To { get; set; }
    /// <summary>
    /// Availability
    /// </summary>
    public int? Availability { get; set; }
    /// <summary>
    /// Occupancy
    /// </summary>
    public int? Occupancy { get; set; }
    /// <summary>
    /// Price
    /// </summary>
    public decimal? Price { get; set; }
    /// <summary>
    /// IsPackage
    /// </summary>
    public bool IsPackage { get; set; }
    /// <summary>
    /// RoomCategoryId
    /// </summary>
    public Guid? RoomCategoryId { get; set; }
    /// <summary>
    /// Cta
    /// </summary>
    public bool? Cta { get; set; }
    /// <summary>
    /// Ctd
    /// </summary>
    public bool? Ctd { get; set; }
    /// <summary>
    /// NoBooking
    /// </summary>
    public bool? NoBooking { get; set; }
    /// <summary>
    /// MinLOS
    /// </summary>
    public int? MinLOS { get; set; }
    /// <summary>
    /// MaxLOS
    /// </summary>
    public int? MaxLOS { get; set; }
    /// <summary>
    /// PreBookingLimitMin
    /// </summary>
    public int? PreBookingLimitMin { get; set; }
    /// <summary>
    /// PreBookingLimitMax
    /// </summary>
    public int? PreBookingLimitMax { get; set; }
}
