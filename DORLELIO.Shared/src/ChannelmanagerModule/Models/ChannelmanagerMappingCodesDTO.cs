/*
 * Groups mapping code entries into category, rate, package and article lists, which is the shape
 * that GetMappingCodes in the channel manager proxy returns.
 */
namespace DORLELIO.Shared.ChannelmanagerModule.Models;

public class ChannelmanagerMappingCodesDTO
{
    public List<ChannelmanagerMappingCodeDTO> Categories { get; set; }
    public List<ChannelmanagerMappingCodeDTO> Rates { get; set; }
    public List<ChannelmanagerMappingCodeDTO> Packages { get; set; }
    public List<ChannelmanagerMappingCodeDTO> Articles { get; set; }
}
