using DORLELIO.Shared.CashDeskModule.Extensions;
using DORLELIO.Shared.CashDeskModule.Interfaces;
using DORLELIO.Shared.Core.AdministrationModule.Interfaces.RemoteLogger;
using DORLELIO.Shared.Core.AdministrationModule.Proxies.RemoteLogger;
using DORLELIO.Shared.Core.DTOs.CashDeskModule.Settings;
using DORLELIO.Shared.Core.DTOs.DATEVModule.AccountingNumbers;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;
using DORLELIO.Shared.Core.DTOs.Payment;
using DORLELIO.Shared.Core.DTOs.QueueModule.QueueRuns;
using DORLELIO.Shared.Core.DTOs.RegistrationModule;
using DORLELIO.Shared.Core.DTOs.ReportingModule.Preferences;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.DTOs.AdministrationModule.RemoteLogger;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.DATEVModule.Extensions;
using DORLELIO.Shared.DATEVModule.Interfaces;
using DORLELIO.Shared.HeatControlModule.Extensions;
using DORLELIO.Shared.HeatControlModule.Interfaces.RoomTypes;
using DORLELIO.Shared.PaymentModule.Interfaces;
using DORLELIO.Shared.PaymentModule.Proxies;
using DORLELIO.Shared.QueueModule.Extensions;
using DORLELIO.Shared.QueueModule.Interfaces.QueueRuns;
using DORLELIO.Shared.RegistrationModule.Extensions;
using DORLELIO.Shared.RegistrationModule.Interfaces;
using DORLELIO.Shared.ReportingModule.Extensions;
using DORLELIO.Shared.ReportingModule.Interfaces.Preferences;
using DORLELIO.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Shared;

/// <summary>
/// Each module registered as a front end does it (its Add…Proxies over the real PMSApiClient, the
/// named local-carrier and gateway clients, logging) against the stand-in back office; one record
/// goes through a proxy of the module and is read back.
/// </summary>
public class ModuleProxyTests : IClassFixture<BackOfficeFixture>
{
    private readonly BackOfficeFixture backOffice;

    public ModuleProxyTests(BackOfficeFixture backOffice)
    {
        this.backOffice = backOffice;
    }

    /// <summary>
    /// What the product's caller registers itself before the modules: the API client, the named
    /// HttpClients of the local carrier and the hotel gateway, logging and a memory cache.
    /// </summary>
    private IServiceCollection CallerServices()
    {
        var services = new ServiceCollection();
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(client => client.BaseAddress = backOffice.BaseAddress);
        services.AddTransient<IApiClient>(provider => provider.GetRequiredService<IPMSApiClient>());
        services.AddHttpClient("DORLELIO.LocalCarrier", client => client.BaseAddress = backOffice.BaseAddress);
        services.AddHttpClient("DORLELIO.Gateway", client => client.BaseAddress = backOffice.BaseAddress);
        services.AddLogging();
        services.AddMemoryCache();
        return services;
    }

    private T Resolve<T>(Func<IServiceCollection, IServiceCollection> register)
    {
        return register(CallerServices()).BuildServiceProvider().CreateScope().ServiceProvider.GetRequiredService<T>();
    }

    /// <summary>
    /// Posts the record through the module's proxy and reads it back by the Id the back office gave.
    /// </summary>
    private async Task<T> RoundTrip<TProxy, T>(Func<IServiceCollection, IServiceCollection> register, T record)
        where TProxy : IEntityProxy<T>
        where T : class, IId, new()
    {
        var proxy = Resolve<TProxy>(register);
        var posted = await proxy.PostAsync(record);
        Assert.NotEqual(Guid.Empty, posted.Id);
        return await proxy.GetByIdAsync(posted.Id);
    }

    private static readonly Guid hotelId = Guid.NewGuid();

    [Fact]
    public void Every_module_registration_resolves_all_it_registers()
    {
        var services = CallerServices();
        var callerCount = services.Count;
        services.AddSharedServices().AddSharedValidationServices()
            .AddCashDeskProxies()
            .AddDatevAuthProxies()
            .AddHeatControlProxies()
            .AddQueueProxies()
            .AddRegistrationProxies()
            .AddReportingProxies();

        using var scope = services.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true, ValidateOnBuild = true }).CreateScope();
        foreach (var registered in services.Skip(callerCount).GroupBy(d => d.ServiceType))
        {
            Assert.Equal(registered.Count(), scope.ServiceProvider.GetServices(registered.Key).Count(service => service != null));
        }
    }

    [Fact]
    public async Task CashDesk()
    {
        var read = await RoundTrip<ICashDeskSettingsProxy, CashDeskSettingDTO>(s => s.AddCashDeskProxies(), new CashDeskSettingDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);
    }

    [Fact]
    public async Task DATEV()
    {
        var read = await RoundTrip<IDatevAccountingNumbersProxy, AccountingNumberSettingDTO>(s => s.AddDatevAuthProxies(), new AccountingNumberSettingDTO { AccountingNumber = "8400" });
        Assert.Equal("8400", read.AccountingNumber);
    }

    [Fact]
    public async Task HeatControl()
    {
        var read = await RoundTrip<IRoomTypeProxy, RoomTypeDTO>(s => s.AddHeatControlProxies(), new RoomTypeDTO { Name = "Suite", TemperatureCheckout = 17 });
        Assert.Equal(17, read.TemperatureCheckout);
    }

    [Fact]
    public async Task Queue()
    {
        var read = await RoundTrip<IQueueRunProxy, QueueRunDTO>(s => s.AddQueueProxies(), new QueueRunDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);
    }

    [Fact]
    public async Task Registration()
    {
        var read = await RoundTrip<IRegistrationProxy, RegistrationDTO>(s => s.AddRegistrationProxies(), new RegistrationDTO { CompanyNumber = "CH-42" });
        Assert.Equal("CH-42", read.CompanyNumber);
    }

    [Fact]
    public async Task Reporting()
    {
        var read = await RoundTrip<ICategoryProxy, CategoryDTO>(s => s.AddReportingProxies(), new CategoryDTO { Identifier = "occupancy" });
        Assert.Equal("occupancy", read.Identifier);
    }

    /// <summary>
    /// The payment module's registration file holds only AddMessageProxies, so the caller registers
    /// the payment proxies itself.
    /// </summary>
    [Fact]
    public async Task Payment()
    {
        var read = await RoundTrip<IPaymentTerminalsProxy, PaymentTerminalDTO>(s => s.AddScoped<IPaymentTerminalsProxy, PaymentTerminalsProxy>(), new PaymentTerminalDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);
    }

    [Fact]
    public async Task Core()
    {
        var services = Resolve<IServiceProvider>(s => s.AddSharedServices().AddScoped<IRemoteLoggerProxy, RemoteLoggerProxy>());

        await services.GetRequiredService<IRemoteLoggerProxy>().PostAsync(new List<RemoteLoggerDTO> { new() { Message = "printer offline" } }, "de-DE");

        var logged = await services.GetRequiredService<IPMSApiClient>().GetForAsync<RemoteLoggerDTO>("Administration/RemoteLogger");
        Assert.Equal("printer offline", Assert.Single(logged).Message);
    }
}
