/*
 * Resolves the client-state services from the BlazorHost container and drives them against the
 * back office fixture. Most tests first post or put data through the API client, so that later
 * reads by the service get it back. They then check what the service holds, shows, or sends as
 * request headers. SignedIn supplies a token and counts how often the hotel selector is shown. The
 * remaining tests cover the process handler's dialogs, configured colours, price display names,
 * navigation history and lazy assembly loading.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using Bunit;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.AdministrationModule.Interfaces.DataSyncs;
using DORLELIO.Shared.Core.DTOs.AdministrationModule.DataSyncs;
using DORLELIO.Shared.Core.DTOs.AdminstrationModule.Azure;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Tests.Support;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Blazor;

/// <summary>The client state services as a front end resolves them from AddSharedDataServices.</summary>
[Collection("Blazor")]
public class ClientStateTests(BackOfficeFixture backOffice) : BlazorHost(backOffice)
{
    /// <summary>The host's sign-in (MSAL in the product) and hotel selector dialog.</summary>
    private sealed class SignedIn : IAccessTokenProvider, IHotelSelectorService
    {
        /// <summary>
        /// Counts the ShowSelector calls, and IsVisible is derived from this count, so a test can
        /// see whether the state service asked the user to pick a hotel.
        /// </summary>
        public int SelectorShown;
        public ValueTask<AccessTokenResult> RequestAccessToken() => RequestAccessToken(null);
        /// <summary>
        /// Each call writes a new unsigned JWT with a fresh oid and a name claim. The test expects
        /// the user name to come from the name claim, while the user id comes from the hotel
        /// assignment.
        /// </summary>
        public ValueTask<AccessTokenResult> RequestAccessToken(AccessTokenRequestOptions options)
        {
            var jwt = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: new[]
                { new Claim("oid", Guid.NewGuid().ToString()), new Claim("name", "Anna Muster") }));
            return ValueTask.FromResult(new AccessTokenResult(AccessTokenResultStatus.Success, new AccessToken { Value = jwt }, null, null));
        }
        public void ShowSelector() => SelectorShown++;
        public void HideSelector() { }
        public bool IsVisible => SelectorShown > 0;
        /// <summary>
        /// The accessors drop every subscription, so this event is never raised.
        /// </summary>
        public event EventHandler ToggleSelector { add { } remove { } }
    }

    [Fact]
    public async Task ClientState_LoadsTheUser_ActivatesTheOnlyHotel_AndSendsItWithEachRequest()
    {
        // One instance is registered under both interfaces, so the counter sees the selector calls
        // made by the state service.
        var signIn = new SignedIn();
        Services.AddSingleton<IAccessTokenProvider>(signIn);
        Services.AddSingleton<IHotelSelectorService>(signIn);
        // Proxies are added before the first Get, because bUnit does not allow registrations after
        // the service provider has been used.
        AddModules();
        var api = Get<IPMSApiClient>();
        var hotel = new HotelAssignmentDTO(Guid.NewGuid(), Guid.NewGuid(), "A3");
        // A single assignment is seeded, so the state service can activate that hotel without
        // asking.
        await api.PostAsync<List<HotelAssignmentDTO>>(new List<HotelAssignmentDTO> { hotel }, "administration/Users", "GetHotelAssignmentsAsync");

        var state = Get<IPMSClientStateService>();
        await state.TrySetClientStateData();

        Assert.Equal("Anna Muster", state.GetUsername());
        Assert.Equal(hotel.UserId, state.GetUserId());
        // Zero calls means the only hotel was activated directly.
        Assert.Equal(0, signIn.SelectorShown);
        // "A3" is 1010 0011: permissions 0, 2, 6 and 7 granted.
        Assert.True(await state.CheckPermission(0, 2, 6, 7));
        // One permission that is not granted fails the whole check, so 0 and 1 together fail.
        Assert.False(await state.CheckPermission(0, 1));
        // This call is not awaited and is read as a plain bool. Permission 8 lies past the eight
        // bits the string encodes, so it is refused.
        Assert.False(state.CheckPermission(8));
        // Any request made through the API client now carries the active hotel and the permission
        // string as headers.
        await api.GetAsync<HotelAssignmentDTO>("administration/Users", "GetHotelAssignmentsAsync");
        Assert.Equal(hotel.HotelId.ToString(), BackOffice.LastRequest.Headers["HotelId"]);
        Assert.Equal("A3", BackOffice.LastRequest.Headers["Permissions"]);
        // Activating a hotel that is not among the user's assignments throws.
        await Assert.ThrowsAsync<Exception>(() => state.SetActiveHotelIdAsync(Guid.NewGuid()));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)] // the stored hotel is no longer assigned to the user
    public async Task ClientState_WithSeveralHotelsAndNoneOrAStaleOneStored_ShowsTheSelector(bool storedStale)
    {
        // In the stale case, session storage returns a random hotel id that matches no assignment.
        // Without this setup, the loose JS mode returns null.
        if (storedStale) JSInterop.Setup<string>("sessionStorage.getItem", "SelectedHotelId").SetResult(Guid.NewGuid().ToString());
        var signIn = new SignedIn();
        Services.AddSingleton<IAccessTokenProvider>(signIn);
        Services.AddSingleton<IHotelSelectorService>(signIn);
        AddModules();
        var api = Get<IPMSApiClient>();
        // With two assignments there is no single hotel to activate automatically.
        await api.PostAsync<List<HotelAssignmentDTO>>(new List<HotelAssignmentDTO> { new(Guid.NewGuid(), Guid.NewGuid(), "F"), new(Guid.NewGuid(), Guid.NewGuid(), "F") },
            "administration/Users", "GetHotelAssignmentsAsync");
        var state = Get<IPMSClientStateService>();
        await state.TrySetClientStateData();
        // The selector is shown exactly once in both cases: when no id is stored, and when the
        // stored id no longer matches.
        Assert.Equal(1, signIn.SelectorShown);
        // Both hotels stay offered for selection.
        Assert.Equal(2, state.GetAvailableHotels().Count);
    }

    [Fact]
    public async Task TableSync_ReloadsTheTableTheBackOfficeReportsOutOfSync()
    {
        AddModules();
        var api = Get<IPMSApiClient>();
        var session = Get<ISessionDataService>();
        // The session cache starts with one nation, while the back office holds a different one.
        session.SetNations(new() { new NationDTO { Id = Guid.NewGuid(), Name = "Alt" } });
        await api.PostAsync<NationDTO>(new NationDTO { Name = "Neu" }, "masterdata/Nations");
        var answer = new TableSyncDTO();
        // Every TableSyncDTO property with an underscore is treated as a table flag. All of them
        // are set true except the nations flag, so only nations report being out of sync.
        foreach (var flag in typeof(TableSyncDTO).GetProperties().Where(p => p.Name.Contains('_')))
        {
            flag.SetValue(answer, flag.Name != nameof(TableSyncDTO.IsSynced_Nations));
        }
        await api.PutAsync<TableSyncDTO>("h1", answer, "administration/TableSyncs", "CheckSyncState");
        // The stored sync hash matches the value sent along with the CheckSyncState answer.
        JSInterop.Setup<string>("sessionStorage.getItem", "synchash").SetResult("h1");

        // Check asks for the sync state and reloads only the tables whose flag is false.
        await Get<ITableSyncProxy>().Check();

        // The cached nations are replaced by the back office list, not merged with it, so only the
        // new entry is left.
        Assert.Equal("Neu", Assert.Single(session.GetNations()).Name);
    }

    [Fact]
    public async Task ProcessHandler_ShowsFailuresInADialog_AndRunsTheMatchingCallback()
    {
        // The modal host is rendered first, so the handler's error dialogs have somewhere to
        // appear.
        var modals = Modals();
        var handler = Get<IPMSProcessHandler>();
        var seen = new List<string>();

        // The task is not awaited yet, because HandleAsync completes only after its dialog is
        // closed, which is done further down.
        var failing = handler.HandleAsync(() => Task.FromResult(DORLELIOResult.Fail<int>("Zimmer belegt")),
            v => { seen.Add("ok " + v); return Task.CompletedTask; }, () => { seen.Add("failed"); return Task.CompletedTask; });
        Assert.Contains("Zimmer belegt", modals.WaitForElement(".blazored-modal p").TextContent);
        modals.Find(".blazored-modal button").Click();
        // After the dialog is closed, only the failure callback has run.
        await failing.WaitAsync(TimeSpan.FromSeconds(5));

        // A success shows no dialog and passes the value to the success callback.
        await handler.HandleAsync(() => Task.FromResult(42.ToDORLELIOSuccess()), v => { seen.Add("ok " + v); return Task.CompletedTask; });

        // A thrown exception shows a generic message instead of the exception text. No callbacks
        // are given here, so it adds nothing to seen.
        var throwing = handler.HandleAsync(() => Task.FromException<DORLELIOResult>(new InvalidOperationException("kaputt")));
        Assert.Contains("Es ist ein Fehler aufgetreten.", modals.WaitForElement(".blazored-modal p").TextContent);
        modals.Find(".blazored-modal button").Click();
        await throwing.WaitAsync(TimeSpan.FromSeconds(5));
        // The list holds the failure callback, then the success callback, and nothing from the
        // exception path.
        Assert.Equal(new[] { "failed", "ok 42" }, seen);
    }

    [Fact]
    public void ColorDataService_ReadsTheConfiguredColours_WithAReadableFontColour()
    {
        // The values are set before the first Get, because the in-memory configuration is built
        // from Config when it is first resolved. The indexed keys bind as a list of colours.
        Config["Colors:0:BackgroundColor"] = "ffffff";
        Config["Colors:1:BackgroundColor"] = "00305e";
        var colors = Get<IColorDataService>();
        // The light background gets the dark font colour 00305e, and the dark one gets white.
        Assert.Equal(new[] { "00305e", "ffffff" }, colors.Read().Select(c => c.ViewFontColor));
        Assert.Equal("ffffff", colors.GetThemeForBackBackgroundColor("00305e").ViewFontColor);
        // An unconfigured colour returns a theme object with no background, not null.
        Assert.Null(colors.GetThemeForBackBackgroundColor("123456").BackgroundColor);
    }

    [Theory]
    [InlineData(1, null, null, "1 Person")]
    [InlineData(3, null, null, "3 Personen")]
    [InlineData(-1, null, null, "Jede weitere Person")]
    [InlineData(null, "Kind 0-5", BedType.ParentsBed, "Kind 0-5 (im Bett der Eltern)")]
    [InlineData(null, "Kind", null, "")]
    public void DisplayNameService_NamesPersonAndChildPrices(int? persons, string childLevel, BedType? bed, string expected)
    {
        Assert.Equal(expected, Get<IDisplayNameService>().GetDisplayName(persons, childLevel, bed));
    }

    [Fact]
    public async Task InternalNavigationManager_GoesBack_AndKeepsTheLoginRedirect()
    {
        var navigation = Get<NavigationManager>();
        var manager = Get<IInternalNavigationManager>();
        // With no history yet, the previous page is an empty string.
        Assert.Equal("", manager.GetPreviousPageURL());
        manager.NavigateTo("/a");
        manager.NavigateTo("/b");
        // A repeated visit to /b is not kept as a second entry. That is why the page before /c is
        // /b, and after going back the previous page is /a.
        manager.NavigateTo("/b");
        manager.NavigateTo("/c");
        Assert.EndsWith("/b", manager.GetPreviousPageURL());
        manager.BackToPreviousPage();
        Assert.EndsWith("/b", navigation.Uri);
        Assert.EndsWith("/a", manager.GetPreviousPageURL());

        // Going to login first saves the current full URI in session storage under RedirectUrl, so
        // the user can be returned there after signing in.
        manager.NavigateToLogin();
        Assert.EndsWith("/authentication/login", navigation.Uri);
        var saved = JSInterop.VerifyInvoke("sessionStorage.setItem");
        Assert.Equal(new object[] { "RedirectUrl", "http://localhost/b" }, saved.Arguments);

        JSInterop.Setup<string>("sessionStorage.getItem", "RedirectUrl").SetResult("http://localhost/b");
        // Reads the saved URL, navigates to it, then removes the key, so a later login does not
        // return the user there again.
        await manager.NavigateToSavedUrlAsync();
        Assert.Equal("http://localhost/b", navigation.Uri);
        JSInterop.VerifyInvoke("sessionStorage.removeItem");
        // Unauthorized navigation goes to the /401 route.
        manager.NavigateToUnauthorized();
        Assert.EndsWith("/401", navigation.Uri);
    }

    [Fact]
    public async Task ModuleLazyLoader_LoadsTheAssembliesOfEveryMatchingPathPart()
    {
        var loader = Get<IModuleLazyLoader>();
        // Each registration maps path parts to assembly files.
        loader.AddAssemblyReferences(new[] { "reservation" }, new[] { "DORLELIO.Shared.dll" });
        loader.AddAssemblyReferences(new[] { "stubs" }, new[] { "DORLELIO.Stubs.dll" });
        // A path with no registered part loads nothing.
        Assert.Empty(await loader.LoadAssemblies("/masterdata/rooms"));
        // Matching ignores case. Both parts match and each adds its assembly, and the names are
        // sorted because the load order is not asserted.
        var loaded = await loader.LoadAssemblies("/Reservation/stubs");
        Assert.Equal(new[] { "DORLELIO.Shared", "DORLELIO.Stubs" }, loaded.Select(a => a.GetName().Name).Order());
        // Registering a path part with no assemblies throws.
        Assert.Throws<ArgumentException>(() => loader.AddAssemblyReferences(new[] { "reservation" }, Array.Empty<string>()));
    }
}
