/*
 * Wraps the "masterdata/RoomStatuses" controller to read a room's current status and save a
 * status, with no session caching. All other operations come from DORLELIOProxyBase.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Rooms;

public class RoomStatusProxy : DORLELIOProxyBase<RoomStatusDTO>, IRoomStatusProxy
{
    private readonly IPMSApiClient client;
    private readonly Microsoft.Extensions.Logging.ILogger<RoomStatusProxy> logger;

    public override string Controller { get; set; } = "masterdata/RoomStatuses";

    public RoomStatusProxy(IPMSApiClient client, Microsoft.Extensions.Logging.ILogger<RoomStatusProxy> logger)
        : base(client)
    {
        this.client = client;
        this.logger = logger;
    }

    /// <summary>
    /// The id passed is the room's id, not a status id. It goes to the GetCurrentForRoom action,
    /// always with references loaded, and a null result is allowed.
    /// </summary>
    public async Task<RoomStatusDTO?> GetCurrentForRoomAsync(Guid roomId)
    {
        return await client.GetByIdAsync<RoomStatusDTO?>(roomId, Controller, "GetCurrentForRoom", loadReferences: true);
    }

    public async Task<RoomStatusDTO> SaveAsync(RoomStatusDTO entityDTO, string? cultureCode = null)
    {
        return await client.PostAsync<RoomStatusDTO>(entityDTO, Controller, "SaveAsync", cultureCode: cultureCode);
    }
}
