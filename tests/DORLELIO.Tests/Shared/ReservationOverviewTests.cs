/*
 * Tests the reservation overview service against a running back office. Each test first posts the
 * reservations a route should return, then reads a tile's list through the service. The service
 * comes from a scope built over the typed HTTP client, a singleton session and the proxy
 * registrations. A tile's list is loaded once and kept until a forced reload. Another tile loads
 * its own list.
 */
using System.Net.Http.Json;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Extensions;
using DORLELIO.Shared.ReservationModule.Extensions;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;
using DORLELIO.Shared.ReservationModule.Services;
using DORLELIO.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ReservationOverviewTests : IClassFixture<BackOfficeFixture>
{
    private readonly BackOfficeFixture backOffice;
    private readonly IReservationOverviewService overview;

    public ReservationOverviewTests(BackOfficeFixture backOffice)
    {
        this.backOffice = backOffice;
        var services = new ServiceCollection();
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(c => c.BaseAddress = backOffice.BaseAddress);
        services.AddSingleton<ISessionDataService, SessionDataService>();
        overview = services.AddMasterDataProxies().AddReservationProxies().BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<IReservationOverviewService>();
    }

    /// <summary>
    /// Posting numbers under a route makes the next read of that route return them. The response is
    /// not checked.
    /// </summary>
    private Task Serve(string route, params int[] numbers) => new HttpClient { BaseAddress = backOffice.BaseAddress }
        .PostAsJsonAsync("reservation/Reservations/" + route, numbers.Select(n => new ReservationDTO { Id = Guid.NewGuid(), ReservationNumber = n }));

    [Fact]
    public async Task Arrivals_of_a_day_load_once_and_stay_cached_until_forced()
    {
        var changes = 0;
        overview.HasChanged += (_, _) => changes++;
        await Serve("GetForArrivingGuests/2024-06-10", 101, 102);

        var arrivals = await overview.ReloadDetailedReservationOverviewAsync("check-in", date: new DateOnly(2024, 6, 10));
        await Serve("GetForArrivingGuests/2024-06-10", 103);
        var cached = await overview.ReloadDetailedReservationOverviewAsync("check-in", date: new DateOnly(2024, 6, 10));
        // The second positional argument forces a reload past the cached list.
        var forced = await overview.ReloadDetailedReservationOverviewAsync("check-in", true, new DateOnly(2024, 6, 10));

        Assert.Equal(new[] { 101, 102 }, arrivals.Select(r => r.ReservationNumber));
        // The cached read returns the very list object from the first load, even though the back
        // office now serves 103.
        Assert.Same(arrivals, cached);
        Assert.Equal(103, Assert.Single(forced).ReservationNumber);
        // Two events are expected: one for the first load and one for the forced reload. The
        // cached read raises none.
        Assert.Equal(2, changes);
    }

    [Fact]
    public async Task Another_tile_loads_its_own_list_without_force()
    {
        await Serve("GetForArrivingGuests/2024-06-11", 201);
        await Serve("GetForLeavingGuests/2024-06-11", 301);

        await overview.ReloadDetailedReservationOverviewAsync("check-in", date: new DateOnly(2024, 6, 11));
        var departures = await overview.ReloadDetailedReservationOverviewAsync("check-out", date: new DateOnly(2024, 6, 11));

        Assert.Equal(301, Assert.Single(departures).ReservationNumber);
    }

    [Theory]
    [InlineData("stay-over", 1)]
    [InlineData("weather", 0)]
    public async Task Tiles_read_their_own_list(string tile, int count)
    {
        await Serve("GetForGuestsInHouse", 7);

        // A tile name with no list of its own gives an empty list rather than an error, even when
        // forced.
        Assert.Equal(count, (await overview.ReloadDetailedReservationOverviewAsync(tile, true)).Count);
    }

    [Fact]
    public void Every_mandatory_field_has_its_own_message()
    {
        var fields = Enum.GetValues<MandatoryReservationField>();

        // Empty messages are dropped and the rest counted once each. Matching the enum length
        // means every field has a message and no two fields share one.
        Assert.Equal(fields.Length, fields.Select(f => f.GetErrorMessage()).Where(m => m != "").Distinct().Count());
    }
}
