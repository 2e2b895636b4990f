/*
 * Pairs a channel manager system enum value with the URL of its icon file.
 */
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;

namespace DORLELIO.Shared.ChannelmanagerModule.Models;
public class ChannelmanagerSystemDTO
{
    public ChannelmanagerSystems System { get; set; }
    public String IconFileUrl { get; set; }
}
