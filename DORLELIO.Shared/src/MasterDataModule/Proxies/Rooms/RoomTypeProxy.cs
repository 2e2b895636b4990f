/*
 * Declares only the "masterdata/RoomTypes" route and a logger, and passes the API client to
 * DORLELIOProxyBase. Every room type operation comes from that base class, and this class adds no
 * session caching.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Rooms;

public class RoomTypeProxy : DORLELIOProxyBase<RoomTypeDTO>, IRoomTypeProxy
{
    private readonly IPMSApiClient client;
    private readonly Microsoft.Extensions.Logging.ILogger<RoomTypeProxy> logger;

    public override string Controller { get; set; } = "masterdata/RoomTypes";

    public RoomTypeProxy(IPMSApiClient client, Microsoft.Extensions.Logging.ILogger<RoomTypeProxy> logger)
        : base(client)
    {
        this.client = client;
        this.logger = logger;
    }
}
