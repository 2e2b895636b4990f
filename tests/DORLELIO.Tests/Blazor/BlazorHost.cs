using Blazored.LocalStorage;
using Blazored.Modal;
using Blazored.Modal.Services;
using Blazored.SessionStorage;
using BlazorContextMenu;
using Bunit;
using DORLELIO.Blazor.Services.Settings.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Extensions;
using DORLELIO.Shared.AccountingModule.Extensions;
using DORLELIO.Shared.AddressModule.Extensions;
using DORLELIO.Shared.AdministrationModule.Extensions;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.MasterDataModule.Extensions;
using DORLELIO.Shared.PricingSystemModule.Extensions;
using DORLELIO.Shared.ReservationModule.Extensions;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Tests.Support;
using Galbelix.Blazor.Interfaces;
using MapsterMapper;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Services;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>
/// A front end as the product has it: the host's own parts (modal service, mapper, storage, JS,
/// configuration, settings) plus AddSharedServices, AddSharedDataServices and the API client
/// pointed at the stand-in back office. CascadingBlazoredModal is rendered by Modals().
/// </summary>
public abstract class BlazorHost : BunitContext, IClassFixture<BackOfficeFixture>
{
    protected readonly BackOfficeFixture BackOffice;
    protected readonly Dictionary<string, string> Config = new();
    protected readonly FakeSettings Settings = new();

    protected BlazorHost(BackOfficeFixture backOffice)
    {
        BackOffice = backOffice;
        JSInterop.Mode = JSRuntimeMode.Loose;
        // Renders wait on the stand-in back office over HTTP; a loaded machine needs more than the default second.
        DefaultWaitTimeout = TimeSpan.FromSeconds(10);
        Services.AddLogging();
        // One API client per user, so the hotel and user the client state sets go with every proxy's request.
        Services.AddScoped<IPMSApiClient>(_ => new PMSApiClient(new HttpClient { BaseAddress = backOffice.BaseAddress }));
        Services.AddSingleton<IConfiguration>(_ => new ConfigurationBuilder().AddInMemoryCollection(Config).Build());
        Services.AddSingleton<IMapper>(new Mapper());
        Services.AddScoped<IModalService, ModalService>();
        Services.AddScoped<ISessionStorageService, SessionStorageService>();
        Services.AddBlazoredLocalStorage();
        Services.AddScoped<IJSService, JSService>();
        Services.AddScoped<IBlazorContextMenuService, BlazorContextMenuService>();
        Services.AddSingleton<LazyAssemblyLoader>();
        Services.AddSingleton<ISettingsDataService>(Settings);
        Services.AddSharedServices();
        Services.AddSharedDataServices();
    }

    /// <summary>Every module's proxies, as a front end registers them.</summary>
    protected void AddModules() => Services.AddAccountingProxies().AddAddressProxies().AddAdministrationProxies()
        .AddMasterDataProxies().AddPricingSystemProxies().AddReservationProxies();

    protected IRenderedComponent<CascadingBlazoredModal> Modals() => Render<CascadingBlazoredModal>();

    protected T Get<T>() => Services.GetRequiredService<T>();

    /// <summary>The front end's settings store (not part of the libraries), kept in memory.</summary>
    public sealed class FakeSettings : ISettingsDataService
    {
        public Dictionary<string, List<SettingDTO>> Store { get; } = new();
        public Dictionary<string, string> Defaults { get; } = new();

        public Task<IEnumerable<SettingDTO>> ReadAsync(string category, string subCategory = null, bool useLocalStorage = false) =>
            Task.FromResult<IEnumerable<SettingDTO>>(Store.GetValueOrDefault(category + "/" + subCategory) ?? new List<SettingDTO>());

        public Task SaveCategoryInSession(string category, string subCategory, List<SettingDTO> settings, bool useLocalStorage = false)
        {
            Store[category + "/" + subCategory] = settings;
            return Task.CompletedTask;
        }

        public Task<Dictionary<string, string>> ReadDefaultPreferencesAsync() => Task.FromResult(Defaults);
    }
}
