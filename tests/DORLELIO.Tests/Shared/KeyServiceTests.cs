/*
 * Runs a real web app on a free local port that plays both the back office key endpoints,
 * answering with whatever backOfficeAnswer holds, and the local carrier's key endpoints, recording
 * each action called. KeyService wires both HTTP clients to that app, so each test sees which back
 * office answers pass the request on to the carrier.
 */
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.KeyModule.Extensions;
using DORLELIO.Shared.KeyModule.Interfaces;
using Galbelix.Utilities.KeyService.Shared.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Shared;

/// <summary>The back office's key controller and the local carrier, answering as set by each test.</summary>
public class KeyServiceTests : IAsyncLifetime
{
    private const string Offline = "Konfigurierte Schließanlage muss offline angesprochen werden.";
    private WebApplication app;
    private Uri address;
    private string backOfficeAnswer;
    private readonly List<string> carrierCalls = new();

    public async Task InitializeAsync()
    {
        var builder = WebApplication.CreateBuilder();
        // Port 0 lets the system pick a free port; the address actually bound is read back after
        // StartAsync.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        app = builder.Build();
        // The back office routes live under /key/, so they never collide with the carrier's
        // /keys/{action}.
        app.MapPost("/key/keys/{action}", () => Results.Text(backOfficeAnswer, "application/json"));
        app.MapPost("/keys/{action}", (string action) => { carrierCalls.Add(action); return Results.Text("{\"value\":{}}", "application/json"); });
        await app.StartAsync();
        // The trailing slash keeps relative request paths under the base address.
        address = new Uri(app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First() + "/");
    }

    public async Task DisposeAsync() => await app.DisposeAsync();

    private IKeyService KeyService(bool cloud)
    {
        var services = new ServiceCollection();
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(c => c.BaseAddress = address);
        services.AddHttpClient("DORLELIO.LocalCarrier", c => c.BaseAddress = address);
        _ = cloud ? services.AddKeyServiceForCloudUsage() : services.AddKeyServiceForOfflineUsage();
        return services.BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<IKeyService>();
    }

    [Fact]
    public async Task A_key_the_back_office_must_leave_to_the_hotel_is_read_by_the_local_carrier()
    {
        // The back office refuses with the exact offline message, which hands the read to the
        // carrier's ReadKey action and counts as success.
        backOfficeAnswer = "{\"errors\":[\"" + Offline + "\"]}";

        var result = await KeyService(cloud: true).ReadKeyAsync(new ReadKeyRequest());

        Assert.True(result.IsSuccessfull);
        Assert.Equal(new[] { "ReadKey" }, carrierCalls);
    }

    [Theory]
    [InlineData(true, "{\"value\":{}}", true, 0)]
    [InlineData(true, "{\"errors\":[\"Kein Encoder\"]}", false, 0)]
    [InlineData(false, null, true, 1)]
    public async Task Only_the_offline_answer_or_offline_usage_reach_the_carrier(bool cloud, string answer, bool success, int carrierCallCount)
    {
        backOfficeAnswer = answer;

        var result = await KeyService(cloud).CreateKeyAsync(new CreateKeyRequest());

        Assert.Equal(success, result.IsSuccessfull);
        Assert.Equal(carrierCallCount, carrierCalls.Count);
    }
}
