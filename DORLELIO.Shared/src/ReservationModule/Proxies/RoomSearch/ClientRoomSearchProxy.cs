/*
 * Forwards client room-search requests to the server's "Reservation/ClientRoomSearch" route in a
 * single POST through the shared API client.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReservationModule.Interfaces.RoomSearch;
using Microsoft.Extensions.Logging;

namespace DORLELIO.Shared.ReservationModule.Proxies.RoomSearch;

public class ClientRoomSearchProxy : IClientRoomSearchProxy
{
    public string Controller { get; set; } = "Reservation/ClientRoomSearch";

    private readonly ILogger<ClientRoomSearchProxy> logger;
    private readonly IPMSApiClient client;

    public ClientRoomSearchProxy(ILogger<ClientRoomSearchProxy> logger, IPMSApiClient client)
    {
        this.logger = logger;
        this.client = client;
    }

    /// <summary>
    /// Posts the whole request list at once to ClientRoomSearch/SearchRooms and returns the list
    /// the server answers with. The path suffix matches RoomSearchProxy.SearchRooms, but the
    /// controller differs.
    /// </summary>
    public async Task<List<RoomSearchDTO>> SearchRooms(List<RoomSearchDTO> roomSearchRequests) =>
        await client.PostAsync<List<RoomSearchDTO>>(roomSearchRequests, Controller, "SearchRooms");
}
