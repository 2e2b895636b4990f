/*
 * Data carrier for one mapping code entry: a name, code, category, type, optional active flag and
 * three optional occupancy bounds.
 */
namespace DORLELIO.Shared.ChannelmanagerModule.Models;

public class ChannelmanagerMappingCodeDTO
{
    public string? Name { get; set; }
    public string? MappingCode { get; set; }
    public string? ValidForCategory { get; set; }

    public string? Type { get; set; }
    public bool? Active { get; set; }
    public int? OccupancyMin { get; set; }
    public int? OccupancyStd { get; set; }
    public int? OccupancyMax { get; set; }
}
