/*
 * Builds a fresh service container per test from the caller registrations plus one module's
 * extension method, resolves a proxy from a scope, and drives it over HTTP against the fixture's
 * back office. Most tests use RoundTrip, which posts a record, requires a non-empty Id back and
 * reads the record by that Id. Proxies that only read, or that post to actions, are checked by
 * seeding or reading the back office directly through the IPMSApiClient of the same scope. One
 * test registers every module at once and requires each registration to resolve.
 */
using Blazored.LocalStorage;
using Blazored.SessionStorage;
using Bunit;
using DORLELIO.Blazor.Shared.Extensions;
using DORLELIO.Shared.AccountingModule.Extensions;
using DORLELIO.Shared.AccountingModule.Interfaces.PaymentMethods;
using DORLELIO.Shared.AddressModule.Extensions;
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using DORLELIO.Shared.AdministrationModule.Extensions;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClickProtocolElements;
using DORLELIO.Shared.AdministrationModule.Interfaces.ClientSettings;
using DORLELIO.Shared.AutomaticItemBooking.Interfaces.AutomaticItemBookingRule;
using DORLELIO.Shared.AutomaticItemBookingModule.Extensions;
using DORLELIO.Shared.CashJournalModule.Extensions;
using DORLELIO.Shared.CashJournalModule.Interfaces.CashJournals;
using DORLELIO.Shared.ChannelmanagerModule.Extensions;
using DORLELIO.Shared.ChannelmanagerModule.Interfaces;
using DORLELIO.Shared.Core.DTOs.AccountingModule;
using DORLELIO.Shared.Core.DTOs.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClientSettings;
using DORLELIO.Shared.Core.Enums.AccountingModule.Fiskalisierung;
using DORLELIO.Shared.Core.Enums.AccountingModule.PaymentMethods;
using DORLELIO.Shared.Core.DTOs.AddressModule.Contacts;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.ClickProtocolElements;
using DORLELIO.Shared.Core.DTOs.AutomaticItemBookingRuleModule;
using DORLELIO.Shared.Core.DTOs.CashJournalModule.CashJournals;
using DORLELIO.Shared.Core.DTOs.ChannelmanagerModule;
using DORLELIO.Shared.Core.Enums.ChannelmanagerModule;
using DORLELIO.Shared.Core.DTOs.DashboardModule;
using DORLELIO.Shared.Core.DTOs.EventmanagerModule.Venues;
using DORLELIO.Shared.Core.DTOs.KeyModule;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.DTOs.MessageModule;
using DORLELIO.Shared.Core.DTOs.PricingSystem.PriceLists;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.DashboardModule.Extensions;
using DORLELIO.Shared.DashboardModule.Interfaces;
using DORLELIO.Shared.EventmanagerModule.Extensions;
using DORLELIO.Shared.EventmanagerModule.Interfaces;
using DORLELIO.Shared.GuestPortalModule.DTOs;
using DORLELIO.Shared.GuestPortalModule.Extensions;
using DORLELIO.Shared.GuestPortalModule.Interfaces;
using DORLELIO.Shared.KeyModule.Extensions;
using DORLELIO.Shared.KeyModule.Interfaces;
using DORLELIO.Shared.MasterDataModule.Extensions;
using DORLELIO.Shared.MasterDataModule.Interfaces.Devices;
using DORLELIO.Shared.MessageModule.Interfaces;
using DORLELIO.Shared.PaymentModule.Extensions;
using DORLELIO.Shared.PricingSystemModule.Extensions;
using DORLELIO.Shared.PricingSystemModule.Interfaces.PriceLists;
using DORLELIO.Shared.ReservationModule.Extensions;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;
using DORLELIO.Shared.CashDeskModule.Extensions;
using DORLELIO.Shared.CashDeskModule.Interfaces;
using DORLELIO.Shared.Core.AdministrationModule.Interfaces.RemoteLogger;
using DORLELIO.Shared.Core.Models;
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
    /// <summary>
    /// The fixture instance is shared by all tests of the class; only its base address is used
    /// here.
    /// </summary>
    private readonly BackOfficeFixture backOffice;

    public ModuleProxyTests(BackOfficeFixture backOffice)
    {
        this.backOffice = backOffice;
    }

    /// <summary>
    /// What the product's caller registers itself before the modules: the API client, the named
    /// HttpClients of the local carrier and the hotel gateway, logging, a memory cache, the Blazor
    /// library's client services (session data among them) and the browser's session and local storage.
    /// </summary>
    private IServiceCollection CallerServices()
    {
        var services = new ServiceCollection();
        // The typed client gets an HttpClient whose base address is the back office, so every
        // proxy path is relative to it.
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(client => client.BaseAddress = backOffice.BaseAddress);
        // IApiClient resolves through the IPMSApiClient registration, so code asking for either
        // one gets a PMSApiClient on the same address.
        services.AddTransient<IApiClient>(provider => provider.GetRequiredService<IPMSApiClient>());
        // The named clients use the same address, so modules that reach the local carrier or the
        // gateway through them also call the back office.
        services.AddHttpClient("DORLELIO.LocalCarrier", client => client.BaseAddress = backOffice.BaseAddress);
        services.AddHttpClient("DORLELIO.Gateway", client => client.BaseAddress = backOffice.BaseAddress);
        services.AddLogging();
        services.AddMemoryCache();
        services.AddSharedDataServices();
        // A bUnit JSInterop supplies IJSRuntime to the storage services without a browser, as a
        // singleton for the whole container.
        services.AddSingleton(new BunitJSInterop().JSRuntime);
        services.AddScoped<ISessionStorageService, SessionStorageService>();
        services.AddBlazoredLocalStorage();
        return services;
    }

    private T Resolve<T>(Func<IServiceCollection, IServiceCollection> register)
    {
        // Each call builds its own provider and creates a scope so that scoped proxies resolve.
        // Asking for IServiceProvider returns the scope's provider, which a test then uses for all
        // its further lookups.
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
        // The record was posted without an Id, so a non-empty one shows the back office assigned
        // it. GetByIdAsync then reads under that Id, so a proxy that posts and reads on different
        // routes fails here.
        Assert.NotEqual(Guid.Empty, posted.Id);
        return await proxy.GetByIdAsync(posted.Id);
    }

    /// <summary>
    /// Static and new on each run, so several tests share one hotel Id.
    /// </summary>
    private static readonly Guid hotelId = Guid.NewGuid();

    [Fact]
    public void Every_module_registration_resolves_all_it_registers()
    {
        // Starts from the same caller services that the other tests use.
        var services = CallerServices();
        // Counting the caller's registrations lets the loop skip them and check only what the
        // module methods add.
        var callerCount = services.Count;
        // Every module method the tests use, plus the validation services and both key service
        // variants, goes into one container, so they are checked together.
        services.AddSharedServices().AddSharedValidationServices()
            .AddAccountingProxies()
            .AddAddressProxies()
            .AddAdministrationProxies()
            .AddAutomaticItemBookingProxies()
            .AddCashDeskProxies()
            .AddCashJournalProxies()
            .AddChannelmanagerProxies()
            .AddDashboardProxies()
            .AddEventmanagerProxies()
            .AddGuestPortalProxies()
            .AddKeyServiceForCloudUsage()
            .AddKeyServiceForOfflineUsage()
            .AddMasterDataProxies()
            .AddMessageProxies()
            .AddPaymentProxies()
            .AddPricingSystemProxies()
            .AddReservationProxies()
            .AddDatevAuthProxies()
            .AddHeatControlProxies()
            .AddQueueProxies()
            .AddRegistrationProxies()
            .AddReportingProxies();

        // ValidateScopes makes the provider throw when a scoped service is resolved from the root
        // or captured by a singleton. Resolving through a scope matches how the other tests
        // resolve their proxies.
        using var scope = services.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true }).CreateScope();
        // Registrations are grouped by service type, so a type registered several times must yield
        // as many instances as it has descriptors. A factory that returns null lowers the count
        // and fails the check.
        foreach (var registered in services.Skip(callerCount).GroupBy(d => d.ServiceType))
        {
            Assert.Equal(registered.Count(), scope.ServiceProvider.GetServices(registered.Key).Count(service => service != null));
        }
    }

    [Fact]
    public async Task Accounting()
    {
        var read = await RoundTrip<IPaymentMethodProxy, PaymentMethodDTO>(s => s.AddAccountingProxies(), new PaymentMethodDTO { Name = "Cash", Number = 7 });
        Assert.Equal(7, read.Number);

        // Posted with PaymentType ECommerce and no fiscal value; the test expects the record read
        // back to carry ElZahlungsdienstleister.
        var online = await RoundTrip<IPaymentMethodProxy, PaymentMethodDTO>(s => s.AddAccountingProxies(), new PaymentMethodDTO { Name = "Online", Number = 8, PaymentType = PaymentType.ECommerce });
        Assert.Equal(FiskalisierungPayG.ElZahlungsdienstleister, online.FiskalisierungPayG);

        // Two terminal requests with the same amount and fresh Ids must get different ServiceIds.
        var terminalPayments = Enumerable.Range(0, 2).Select(_ => InvoicePaymentRequestDTO.CreateTerminalPaymentRequest(Guid.NewGuid(), 10m, Guid.NewGuid(), Guid.NewGuid())).ToList();
        Assert.NotEqual(terminalPayments[0].ServiceId, terminalPayments[1].ServiceId);
    }

    [Fact]
    public async Task Address()
    {
        var read = await RoundTrip<IContactFileProxy, ContactFileDTO>(s => s.AddAddressProxies(), new ContactFileDTO { FileUrl = "files/passport.pdf" });
        Assert.Equal("files/passport.pdf", read.FileUrl);
    }

    /// <summary>
    /// SaveAsync posts to the controller's SaveAsync endpoint, then reads the record back by its Id.
    /// </summary>
    [Fact]
    public async Task Address_SaveAsync()
    {
        // The saved record is what SaveAsync returns, so ConfigValue is checked on that return
        // value.
        var saved = await Resolve<IContactFieldSettingProxy>(s => s.AddAddressProxies()).SaveAsync(new ContactFieldSettingDTO { ConfigValue = "dd.MM.yyyy" });
        Assert.Equal("dd.MM.yyyy", saved.ConfigValue);
    }

    [Fact]
    public async Task Administration()
    {
        var read = await RoundTrip<IClickProtocolElementProxy, ClickProtocolElementDTO>(s => s.AddAdministrationProxies(), new ClickProtocolElementDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);

        var guestAccount = Resolve<IGuestAccountSettingProxy>(s => s.AddAdministrationProxies());
        // The settings record uses the hotel Id as its own Id, which is what GetForHotelIdAsync
        // then looks up, with a culture code passed along.
        await guestAccount.SaveAsync(new GuestAccountSettingsDTO { Id = hotelId });
        Assert.Equal(hotelId, (await guestAccount.GetForHotelIdAsync(hotelId, cultureCode: "de-DE")).Id);
    }

    /// <summary>
    /// Every call of the rule proxy is a POST of a request to an action, so what it sent is read
    /// back from the stand-in under the action's route.
    /// </summary>
    [Fact]
    public async Task AutomaticItemBooking()
    {
        // The proxy and the API client below come from the same scope.
        var services = Resolve<IServiceProvider>(s => s.AddAutomaticItemBookingProxies());

        await services.GetRequiredService<IAutomaticItemBookingProxy>().SaveAsync(new SaveAutomaticItemBookingRuleDTO { Name = "City tax" });

        var saved = await services.GetRequiredService<IPMSApiClient>().GetForAsync<SaveAutomaticItemBookingRuleDTO>("automaticItemBooking/AutomaticItemBookingRule", "Save");
        // Single also checks that the save posted exactly one request to that route.
        Assert.Equal("City tax", Assert.Single(saved).Name);
    }

    [Fact]
    public async Task CashDesk()
    {
        var read = await RoundTrip<ICashDeskSettingsProxy, CashDeskSettingDTO>(s => s.AddCashDeskProxies(), new CashDeskSettingDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);
    }

    [Fact]
    public async Task CashJournal()
    {
        var read = await RoundTrip<ICashJournalProxy, CashJournalDTO>(s => s.AddCashJournalProxies(), new CashJournalDTO { Name = "Bar" });
        Assert.Equal("Bar", read.Name);
    }

    [Fact]
    public async Task Channelmanager()
    {
        var surcharge = new ChannelmanagerTimeAndPriceSurchargeModificationDTO { MappingType = MappingType.PackageRate };
        // The surcharge list is filled inside the initializer, so the nested collection and its
        // enum value must survive the round trip.
        var read = await RoundTrip<IChannelmanagerProxy, ChannelmanagerDTO>(s => s.AddChannelmanagerProxies(), new ChannelmanagerDTO { ExternalHotelId = "H-17", ChannelmanagerTimeAndPriceSurchargeModifications = { surcharge } });
        Assert.Equal("H-17", read.ExternalHotelId);
        Assert.Equal(MappingType.PackageRate, read.ChannelmanagerTimeAndPriceSurchargeModifications.Single().MappingType);
    }

    [Fact]
    public async Task Dashboard()
    {
        var read = await RoundTrip<IDashboardTileProxy, DashboardTileDTO>(s => s.AddDashboardProxies(), new DashboardTileDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);
    }

    [Fact]
    public async Task DATEV()
    {
        // The DATEV proxies come from AddDatevAuthProxies, the same method the registration test
        // uses.
        var read = await RoundTrip<IDatevAccountingNumbersProxy, AccountingNumberSettingDTO>(s => s.AddDatevAuthProxies(), new AccountingNumberSettingDTO { AccountingNumber = "8400" });
        Assert.Equal("8400", read.AccountingNumber);
    }

    [Fact]
    public async Task Eventmanager()
    {
        var read = await RoundTrip<IVenueProxy, VenueDTO>(s => s.AddEventmanagerProxies(), new VenueDTO { Name = "Ballroom", MinimumOccupancy = 20 });
        Assert.Equal(20, read.MinimumOccupancy);
    }

    /// <summary>
    /// The guest portal only reads: the back office holds a reservation under its number, the
    /// proxy reads it.
    /// </summary>
    [Fact]
    public async Task GuestPortal()
    {
        var services = Resolve<IServiceProvider>(s => s.AddGuestPortalProxies());
        // The reservation is seeded under the action route GetReservationByNumber/4711, so the
        // proxy's call with the number as text finds it there.
        await services.GetRequiredService<IPMSApiClient>().PostForAsync<GuestPortalCurrentReservationDTO>(
            new[] { new GuestPortalCurrentReservationDTO { ReservationNumber = 4711, Adults = 2 } }, "Guestportal/GuestPortalReservations", "GetReservationByNumber/4711");

        var read = await services.GetRequiredService<IGuestPortalReservationProxy>().GetReservationByNumber("4711");

        // The proxy returns a list, and exactly one entry with the seeded Adults count is
        // expected.
        Assert.Equal(2, Assert.Single(read).Adults);
    }

    [Fact]
    public async Task HeatControl()
    {
        var read = await RoundTrip<IRoomTypeProxy, RoomTypeDTO>(s => s.AddHeatControlProxies(), new RoomTypeDTO { Name = "Suite", TemperatureCheckout = 17 });
        Assert.Equal(17, read.TemperatureCheckout);
    }

    [Fact]
    public async Task PricingSystem()
    {
        var read = await RoundTrip<IPriceListProxy, PriceListDTO>(s => s.AddPricingSystemProxies(), new PriceListDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);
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

    [Fact]
    public async Task Key()
    {
        // Registered through the cloud-usage method; the registration test also adds the offline
        // one.
        var read = await RoundTrip<IKeyProviderSettingsProxy, KeyProviderSettingsDTO>(s => s.AddKeyServiceForCloudUsage(), new KeyProviderSettingsDTO { KeyProviderIdentifier = "salto" });
        Assert.Equal("salto", read.KeyProviderIdentifier);
    }

    [Fact]
    public async Task MasterData()
    {
        var read = await RoundTrip<IDevicesProxy, DeviceDTO>(s => s.AddMasterDataProxies(), new DeviceDTO { Name = "Kiosk 1", SerialNumber = "SN-9" });
        Assert.Equal("SN-9", read.SerialNumber);
    }

    /// <summary>
    /// The back office holds the day's messages; the proxy reads them by date.
    /// </summary>
    [Fact]
    public async Task Message()
    {
        var services = Resolve<IServiceProvider>(s => s.AddMessageProxies());
        // Seeded under GetMessages/2024-03-05, so the proxy must write the DateOnly into its route
        // as year-month-day: 5 March 2024 becomes 2024-03-05.
        await services.GetRequiredService<IPMSApiClient>().PostForAsync<MessageDTO>(new[] { new MessageDTO { HotelId = hotelId } }, "Message/Message", "GetMessages/2024-03-05");

        var read = await services.GetRequiredService<IMessageProxy>().GetMessagesForDateForDashboardAsync(new DateOnly(2024, 3, 5));

        Assert.Equal(hotelId, Assert.Single(read).HotelId);
    }

    [Fact]
    public async Task Payment()
    {
        var read = await RoundTrip<IPaymentTerminalsProxy, PaymentTerminalDTO>(s => s.AddPaymentProxies(), new PaymentTerminalDTO { HotelId = hotelId });
        Assert.Equal(hotelId, read.HotelId);
    }

    [Fact]
    public async Task Reservation()
    {
        var read = await RoundTrip<IReservationProxy, ReservationDTO>(s => s.AddReservationProxies(), new ReservationDTO { ReservationNumber = 1042 });
        Assert.Equal(1042, read.ReservationNumber);
    }

    [Fact]
    public async Task Core()
    {
        // Core needs nothing beyond AddSharedServices on top of the caller services.
        var services = Resolve<IServiceProvider>(s => s.AddSharedServices());
        var api = services.GetRequiredService<IPMSApiClient>();

        // The remote logger proxy posts a list with a culture code, and reading
        // Administration/RemoteLogger directly through the API client shows what arrived.
        await services.GetRequiredService<IRemoteLoggerProxy>().PostAsync(new List<RemoteLoggerDTO> { new() { Message = "printer offline" } }, "de-DE");
        var logged = await api.GetForAsync<RemoteLoggerDTO>("Administration/RemoteLogger");
        Assert.Equal("printer offline", Assert.Single(logged).Message);

        // A settings list is seeded under Settings/Layout, and the settings proxy is expected to
        // find it by the category name alone.
        await api.PostAsync<List<SettingDTO>>(new List<SettingDTO> { new() { Name = "Logo", Value = "blue" } }, "Settings", "Layout");
        Assert.Equal("blue", Assert.Single(await services.GetRequiredService<ISettingsProxy>().GetAsync("Layout")).Value);
        // Against this back office, GetAliveAsync is expected to return a faulty result rather
        // than throw.
        Assert.True((await services.GetRequiredService<IDiagnosticsProxy>().GetAliveAsync()).IsFaulty);
    }
}
