/*
 * Wraps the server's "Reservation/RoomSearch" routes in typed calls through the shared API client.
 * The list-based searches post the caller's request DTOs and return the server's list. The range
 * lookups take dates and a category id either in the path or in a request object. The base proxy
 * adds the standard calls for room-search response DTOs.
 */
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReservationModule.Interfaces.RoomSearch;
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomSearch;
using DORLELIO.Shared.Core.DTOs.Shared;

namespace DORLELIO.Shared.ReservationModule.Proxies.RoomSearch;

public class RoomSearchProxy : DORLELIOProxyBase<RoomSearchResponseDTO>, IRoomSearchProxy
{
    public override string Controller { get; set; } = "Reservation/RoomSearch";

    private readonly IPMSApiClient client;
    private readonly ILogger<RoomSearchProxy> logger;

    public RoomSearchProxy(IPMSApiClient client, ILogger<RoomSearchProxy> logger) : base(client)
    {
        this.client = client;
        this.logger = logger;
    }

    public async Task<List<RoomSearchDTO>> SearchRooms(List<RoomSearchDTO> roomSearchRequests) =>
        await client.PostAsync<List<RoomSearchDTO>>(roomSearchRequests, Controller, "SearchRooms");

    /// <summary>
    /// Same request body as SearchRooms, but sent to the nested "SearchRooms/AvailableCategories"
    /// path.
    /// </summary>
    public async Task<List<RoomSearchDTO>> SearchAvailableCategories(List<RoomSearchDTO> roomSearchRequests) =>
      await client.PostAsync<List<RoomSearchDTO>>(roomSearchRequests, Controller, $"SearchRooms/AvailableCategories");
    /// <summary>
    /// The category id is placed in the path, and the request list goes in the body.
    /// </summary>
    public async Task<List<RoomSearchDTO>> SearchRoomWithoutRestrictionsForCategory(List<RoomSearchDTO> roomSearchRequests, Guid categoryId) =>
        await client.PostAsync<List<RoomSearchDTO>>(roomSearchRequests, Controller, $"SearchRoomWithoutRestrictionsForCategory/{categoryId}");

    /// <summary>
    /// A GET whose path carries start, end and category id, with dates as yyyy-MM-dd; it returns
    /// the room results as a list.
    /// </summary>
    public async Task<List<RoomSearchRoomResultDTO>> GetAvailableRoomsForCategoryId(DateOnly start, DateOnly end, Guid categoryId) =>
        await client.GetAsync<RoomSearchRoomResultDTO>(Controller, $"GetAvailableRoomsForCategoryId/{start:yyyy-MM-dd}/{end:yyyy-MM-dd}/{categoryId}");

    /// <summary>
    /// Posts one request object rather than a list, and returns the server's DORLELIOResult wrapper
    /// as it was read back.
    /// </summary>
    public async Task<DORLELIOResult<GetAvailableRoomsInDateRangeResponseDTO>> GetAvailableRoomsInDateRange(GetAvailableRoomsInDateRangeRequestDTO request) =>
        await client.PostAsync<DORLELIOResult<GetAvailableRoomsInDateRangeResponseDTO>>(request, Controller, $"GetAvailableRoomsInDateRange");

    /// <summary>
    /// Calls the PrepareRoomsearch route as a GET and drops the bool response, so the caller only
    /// waits for the call to finish.
    /// </summary>
    public async Task PrepareRoomsearch() =>
        await client.GetAsync<bool>(Controller, $"{nameof(PrepareRoomsearch)}");
}
