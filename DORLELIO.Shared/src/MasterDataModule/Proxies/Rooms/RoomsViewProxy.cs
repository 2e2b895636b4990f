/*
 * Reads room view rows from the "masterdata/RoomsView" controller. It adds a filter by room status
 * to the operations inherited from DORLELIOProxyBase.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Rooms;

public class RoomsViewProxy : DORLELIOProxyBase<RoomViewDTO>, IRoomsViewProxy
{
    private readonly IPMSApiClient client;

    public override string Controller { get; set; } = "masterdata/RoomsView";

    public RoomsViewProxy(IPMSApiClient client)
        : base(client)
    {
        this.client = client;
    }

    /// <summary>
    /// Sends the status id in the route along with the culture code, with no session caching.
    /// </summary>
    public async Task<List<RoomViewDTO>?> GetByRoomStatus(Guid roomStatusId, bool loadReferences, string? cultureCode = default)
    {
        return await client.GetAsync<RoomViewDTO>(Controller, $"GetByRoomStatus/{roomStatusId}", cultureCode: cultureCode);
    }
}
