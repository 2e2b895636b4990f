/*
 * Handles rooms on "masterdata/Rooms" with the same session-cache scheme as room categories. Reads
 * use the cached copy when present, and misses fetch from the server, then cache either the result
 * or a background reload with references. Saves cache the server's copy, and deletes remove the
 * cache entry first. Availability queries, status changes and virtual room ids go straight to the
 * server.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;

namespace DORLELIO.Shared.MasterDataModule.Proxies.Rooms;

public class RoomProxy : DORLELIOProxyBase<RoomDTO>, IRoomProxy
{
    private readonly IPMSApiClient client;
    private readonly ISessionDataService sessionDataService;

    public override string Controller { get; set; } = "masterdata/Rooms";

    public RoomProxy(IPMSApiClient client, ISessionDataService sessionDataService) 
        : base(client)
    {
        this.client = client;
        this.sessionDataService = sessionDataService;
    }

    public override async Task <List<RoomDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = default)
    {
        var rooms = sessionDataService.GetRooms();

        var roomsCount = rooms is not null ? rooms.Count : 0;

        // A null cached list and an empty one are both treated as a miss.
        if (rooms is null || roomsCount == 0)
        {
            rooms = await client.GetAsync<RoomDTO>(Controller, null, skip, take, loadReferences, cultureCode);

            // A reference-free result is returned unchanged, while an unawaited task caches the
            // full list with references. A result loaded with references is cached only when
            // neither skip nor take is set, so a single page never replaces the full cached list.
            if (loadReferences == false)
            {
                _ = Task.Run(async () =>
                {
                    var roomsLoadedWithReferences = await client.GetAsync<RoomDTO>(Controller, null, cultureCode: cultureCode, loadReferences: true);
                    sessionDataService.SetRooms(roomsLoadedWithReferences);
                });
            }
            else if (skip is null && take is null)
            { sessionDataService.SetRooms(rooms); }
        }

        return rooms;
    }

    public async Task <RoomDTO?> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = default)
    {
        var room = sessionDataService.GetRoom(entityId);

        if (room is null)
        {
            room = await client.GetByIdAsync<RoomDTO>(entityId, Controller, loadReferences: loadReferences, cultureCode: cultureCode);

            // A reference-free single room is returned now and later replaced in the cache by a
            // background reload with references.
            if (loadReferences == false)
            {
                _ = Task.Run(async () =>
                {
                    var roomLoadedWithReferences = await client.GetByIdAsync<RoomDTO?>(entityId, Controller, loadReferences: true, cultureCode: cultureCode);
                    sessionDataService.SetRoom(roomLoadedWithReferences);
                });
            }
            else
            { sessionDataService.SetRoom(room); }
        }

        return room;
    }

    public async Task<RoomDTO> SaveAsync(RoomDTO room, string? cultureCode = default)
    {
        var savedRoom = await client.PostAsync<RoomDTO>(room, Controller, "SaveAsync", cultureCode: cultureCode);

        // Update session only after service confirmed the record was saved
        sessionDataService.SetRoom(savedRoom);

        return savedRoom;
    }

    public override async Task DeleteAsync(Guid entityId)
    {
        // Removing the room from the session first means the cached copy is gone even if the
        // server delete then throws.
        sessionDataService.RemoveRoom(entityId);
        await client.DeleteAsync(entityId, Controller);
    }

    public async Task <List<RoomDTO>> GetAvailableRoomsForDateRange(DateOnly start, DateOnly end)
    {
        return await client.GetAsync<RoomDTO>(Controller, $"GetAvailableRoomsForDateRange/{start:yyyy-MM-dd}/{end:yyyy-MM-dd}");
    }

    public async Task <List<RoomDTO>> GetAvailableRoomsForDateRangeAndCategory(DateOnly start, DateOnly end, Guid entityId, bool loadReferences = false)
    {
        // The flag is appended as a query value, which renders as True or False.
        return await client.GetAsync<RoomDTO>(Controller, $"GetAvailableRoomsForDateRangeAndCategory/{start:yyyy-MM-dd}/{end:yyyy-MM-dd}/{entityId}?loadReferences={loadReferences}");
    }

    public async Task<RoomStatusDTO> SetRoomStatus(Guid roomId, Guid roomStatusId)
    {
        // The room id is posted as the body and the new status id travels in the route. The
        // RoomStatusDTO the server sends back is returned.
        return await client.PostAsync<RoomStatusDTO>(roomId, Controller, $"SetRoomStatus/{roomStatusId}");
    }

    public async Task<List<Guid>> GetVirtualRoomIds(int? skip = null, int? take = null)
    {
        return await client.GetAsync<Guid>(Controller, "GetVirtualRoomIds");
    }
}
