/*
 * Drives the PMS API client against the shared back office fixture, which stores posted records
 * and exposes the last request's path, query and headers. Tests cover record round trips, paging
 * in the query string, context headers, cached reads and the exception on a failing status.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class PMSApiClientTests : IClassFixture<BackOfficeFixture>
{
    private readonly BackOfficeFixture backOffice;
    private readonly IPMSApiClient client;

    public PMSApiClientTests(BackOfficeFixture backOffice)
    {
        this.backOffice = backOffice;
        client = backOffice.CreateServices().GetRequiredService<IPMSApiClient>();
    }

    [Fact]
    public async Task Records_round_trip_and_paging_goes_in_the_query()
    {
        var first = await client.PostAsync<DeviceDTO>(new DeviceDTO { Name = "A" }, "Devices");
        await client.PostAsync<DeviceDTO>(new DeviceDTO { Name = "B" }, "Devices");

        // Skip 1 and take 1 over the two posted devices returns B; loadReferences=false is sent
        // although not passed.
        var page = await client.GetAsync<DeviceDTO>("Devices", skip: 1, take: 1, cultureCode: "de-DE");

        Assert.NotEqual(Guid.Empty, first!.Id);
        Assert.Equal("B", Assert.Single(page!).Name);
        Assert.Equal("?skip=1&take=1&loadReferences=false&cultureCode=de-DE", backOffice.LastRequest.Query);
        Assert.Equal("A", (await client.GetByIdAsync<DeviceDTO>(first.Id, "Devices"))!.Name);
    }

    [Fact]
    public async Task Context_set_on_the_client_is_sent_with_later_requests()
    {
        var hotelId = Guid.NewGuid();
        // These setters change the client itself, so the next request carries HotelId, Permissions
        // and a RequestSource of DORLELIO.
        client.SetHotelId(hotelId);
        client.SetPermissions("A3");
        client.SetRequestSource();

        // The second argument becomes a path segment, giving /Devices/ByHotel.
        await client.GetForAsync<DeviceDTO>("Devices", "ByHotel");

        Assert.Equal(hotelId.ToString(), backOffice.LastRequest.Headers["HotelId"]);
        Assert.Equal("A3", backOffice.LastRequest.Headers["Permissions"]);
        Assert.Equal("DORLELIO", backOffice.LastRequest.Headers["RequestSource"]);
        Assert.Equal("/Devices/ByHotel", backOffice.LastRequest.Path);
    }

    [Fact]
    public async Task FromCache_returns_the_earlier_result_without_a_new_request()
    {
        var device = await client.PostAsync<DeviceDTO>(new DeviceDTO { Name = "old" }, "CachedDevices");
        await client.GetByIdAsync<DeviceDTO>(device!.Id, "CachedDevices", fromCache: true);
        await client.PutAsync<DeviceDTO>(device.Id, new DeviceDTO { Id = device.Id, Name = "new" }, "CachedDevices");

        // The first cached read kept "old"; after the PUT a fromCache read still returns it, while
        // an uncached read fetches "new".
        var cached = await client.GetByIdAsync<DeviceDTO>(device.Id, "CachedDevices", fromCache: true);
        var fresh = await client.GetByIdAsync<DeviceDTO>(device.Id, "CachedDevices");

        Assert.Equal("old", cached!.Name);
        Assert.Equal("new", fresh!.Name);
    }

    [Fact]
    public async Task A_failing_status_throws()
    {
        // A random id is unknown to the fixture, and the failing status surfaces as
        // HttpRequestException.
        await Assert.ThrowsAsync<HttpRequestException>(() => client.GetByIdAsync<DeviceDTO>(Guid.NewGuid(), "Devices"));
    }
}
