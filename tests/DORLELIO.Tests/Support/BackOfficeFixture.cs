using DORLELIO.BackOffice;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Support;

/// <summary>
/// Runs the stand-in back office in-process on 127.0.0.1 with a free port and registers
/// IPMSApiClient against it as a caller does. LastRequest holds the path, query and headers of
/// the request the stand-in saw last.
/// </summary>
public sealed class BackOfficeFixture : IAsyncLifetime
{
    private WebApplication app;

    public Uri BaseAddress { get; private set; }
    public (string Path, string Query, Dictionary<string, string> Headers) LastRequest { get; private set; }

    public async Task InitializeAsync()
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        app = builder.Build();
        app.Use((context, next) =>
        {
            var request = context.Request;
            LastRequest = (request.Path.Value, request.QueryString.Value, request.Headers.ToDictionary(h => h.Key, h => h.Value.ToString()));
            return next();
        });
        app.MapBackOffice();
        await app.StartAsync();
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        BaseAddress = new Uri(address + "/");
    }

    public IServiceProvider CreateServices()
    {
        var services = new ServiceCollection();
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(client => client.BaseAddress = BaseAddress);
        return services.BuildServiceProvider();
    }

    public async Task DisposeAsync() => await app.DisposeAsync();
}
