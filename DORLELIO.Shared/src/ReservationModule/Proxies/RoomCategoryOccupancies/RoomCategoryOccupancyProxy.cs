/*
 * Reads per-category room occupancy from the server through the shared API client under the
 * "reservation/RoomCategoryOccupancies" route. It keeps the base proxy calls and adds one lookup
 * over a date range.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.RoomCategoryOccupancies;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReservationModule.Interfaces.RoomCategoryOccupancies;
using System;

namespace DORLELIO.Shared.ReservationModule.Proxies.RoomCategoryOccupancies;

public class RoomCategoryOccupancyProxy : DORLELIOProxyBase<RoomCategoryOccupancyDTO>,
    IRoomCategoryOccupancyProxy, IEntityProxy<RoomCategoryOccupancyDTO>
{
    private readonly IPMSApiClient client;
    public override string Controller { get; set; } = "reservation/RoomCategoryOccupancies";

    public RoomCategoryOccupancyProxy(IPMSApiClient client) : base(client)
    {
        this.client = client;
    }

    /// <summary>
    /// Both ends are formatted with the invariant culture, so the path reads
    /// GetInRangeAsync/{from}/{until} with the same digits whatever the thread culture is. The
    /// range is passed on as given, with no check that from precedes until.
    /// </summary>
    public async Task<List<RoomCategoryOccupancyDTO>> GetInRangeAsync(DateOnly from, DateOnly until, string cultureCode) => await client.GetForAsync<RoomCategoryOccupancyDTO>(Controller, $"{nameof(GetInRangeAsync)}/{from.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}" +
        $"/{until.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}", cultureCode);


}
