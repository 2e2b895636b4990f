/*
 * Channel manager proxy: IEntityProxy over ChannelmanagerDTO, plus a save returning the DTO, a
 * send of all data answered by a bool, and mapping codes looked up by system and external hotel
 * id.
 */
using DORLELIO.Shared.ChannelmanagerModule.Models;
using DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.ChannelmanagerModule.Interfaces;

public interface IChannelmanagerProxy : IEntityProxy<ChannelmanagerDTO>
{
    public Task<ChannelmanagerDTO> SaveAsync(ChannelmanagerDTO entityDTO, string? cultureCode = null);

    public Task<bool> SendAllData(ChannelmanagerDTO channelmanagerDTO, string? cultureCode = null);

    public Task<ChannelmanagerMappingCodesDTO> GetMappingCodes(ChannelmanagerSystems system, string externalHotelId);

    /// <summary>
    /// Per hotel and system; unlike the other calls here, references load by default.
    /// </summary>
    public Task<List<ChannelmanagerDTO>> GetBySystemAsync(Guid hotelId, ChannelmanagerSystems system, bool loadReferences = true, string? cultureCode = null);
}
