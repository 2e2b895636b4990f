/*
 * Client-side proxy that forwards channel manager calls to the API through IPMSApiClient, adding
 * action segments to the Controller route. Save and send-all post the DTO and return the server's
 * result. The mapping-code and by-system lookups issue GETs that put the system enum name and an
 * id into the request.
 */
using DORLELIO.Shared.ChannelmanagerModule.Interfaces;
using DORLELIO.Shared.ChannelmanagerModule.Models;
using DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;

namespace DORLELIO.Shared.ChannelmanagerModule.Proxies;

public class ChannelmanagerProxy : DORLELIOProxyBase<ChannelmanagerDTO>, IChannelmanagerProxy, IEntityProxy<ChannelmanagerDTO>
{
    private readonly IPMSApiClient client;

    /// <summary>
    /// Route prefix for every call made in this class, so changing it redirects all four methods.
    /// </summary>
    public override string Controller { get; set; } = "channelmanager/Channelmanager";

    public ChannelmanagerProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    public async Task<ChannelmanagerDTO> SaveAsync(ChannelmanagerDTO entityDTO, string? cultureCode = null)
    {
        var result = await client.PostAsync<ChannelmanagerDTO>(entityDTO, Controller, "SaveAsync", cultureCode);
        return result;
    }

    public async Task<bool> SendAllData(ChannelmanagerDTO channelmanagerDTO, string? cultureCode = null)
    {
        var result = await client.PostAsync<bool>(channelmanagerDTO, Controller, "SendAllData", cultureCode);
        return result;
    }

    public async Task<ChannelmanagerMappingCodesDTO> GetMappingCodes(ChannelmanagerSystems system, string externalHotelId)
    {
        // The system is interpolated by its enum name and the external hotel id is inserted as
        // given; both travel in the route segment, while the id argument is null.
        var result = await client.GetByIdAsync<ChannelmanagerMappingCodesDTO>(null, Controller, $"MappingCodes/{system}/{externalHotelId}", true);
        return result;
    }

    public async Task<List<ChannelmanagerDTO>> GetBySystemAsync(Guid hotelId, ChannelmanagerSystems system, bool loadReferences = true, string? cultureCode = null)
    {
        // hotelId is passed as the id argument, and the system name forms the route suffix.
        var result = await client.GetByIdAsync<List<ChannelmanagerDTO>>(hotelId, Controller, $"System/{system}");
        return result;
    }

}
