/*
 * Data carrier pairing an Hrs mapping value with a description and two hotel-type visibility
 * flags.
 */
namespace DORLELIO.Shared.ChannelmanagerModule.Models;
public class ChannelmanagerHrsMappingDTO
{
    public string? MappingHrs { get; set; }
    public string? MappingDescription { get; set; }
    public bool VisibleForHotelTypeCity { get; set; }
    public bool VisibleForHotelTypeFamily { get; set; }
}
