/*
 * Tests the session cache behind the master-data proxies. Proxies from one provider share a
 * singleton session. The first full read of reservation settings is stored there and served later
 * even after the back office changes. A read limited by take is not stored as the whole list. An
 * empty table is stored as an empty list that later posts extend, and cached nations are filtered
 * per call. The session itself hands out copies of settings and compares a reservation against a
 * pre-saved one.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Nations;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Services;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Extensions;
using DORLELIO.Shared.MasterDataModule.Interfaces.ChildLevels;
using DORLELIO.Shared.MasterDataModule.Interfaces.Nations;
using DORLELIO.Shared.MasterDataModule.Interfaces.ReservationSettings;
using DORLELIO.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class SessionDataTests : IClassFixture<BackOfficeFixture>
{
    private readonly BackOfficeFixture backOffice;

    public SessionDataTests(BackOfficeFixture backOffice) => this.backOffice = backOffice;

    [Fact]
    public async Task Proxies_load_the_hotels_settings_once_and_serve_them_from_the_session()
    {
        var services = new ServiceCollection();
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(c => c.BaseAddress = backOffice.BaseAddress);
        services.AddSingleton<ISessionDataService, SessionDataService>();
        var provider = services.AddMasterDataProxies().BuildServiceProvider();
        var client = provider.GetRequiredService<IPMSApiClient>();
        // Posted through the client, not a proxy, so the session learns of it only through a later
        // proxy read.
        var stored = await client.PostAsync<ReservationSettingsDTO>(new ReservationSettingsDTO { Identifier = "CheckInTime", Value = "16:00" }, "masterdata/ReservationSettings");

        var loaded = await provider.CreateScope().ServiceProvider.GetRequiredService<IReservationSettingsProxy>().GetAsync(loadReferences: true);
        // The back office now holds 15:00. The read from a fresh scope still gives 16:00 because
        // the singleton session is shared across scopes.
        await client.PutAsync<ReservationSettingsDTO>(stored!.Id, new ReservationSettingsDTO { Id = stored.Id, Identifier = "CheckInTime", Value = "15:00" }, "masterdata/ReservationSettings");
        var again = await provider.CreateScope().ServiceProvider.GetRequiredService<IReservationSettingsProxy>().GetAsync(loadReferences: true);

        Assert.Equal("16:00", Assert.Single(loaded).Value);
        Assert.Equal("16:00", Assert.Single(again).Value);
        // The session holds the value from the first read, not the updated one.
        Assert.Equal("16:00", provider.GetRequiredService<ISessionDataService>().GetReservationSetting(stored.Id).Value);

        // A first read of one page is not kept as the whole list.
        await client.PostAsync<ReservationSettingsDTO>(new ReservationSettingsDTO { Identifier = "CheckOutTime", Value = "11:00" }, "masterdata/ReservationSettings");
        // Clears the cached settings so the next reads reach the back office, which by now holds
        // two settings.
        provider.GetRequiredService<ISessionDataService>().TruncateReservationSettings();
        var proxy = provider.CreateScope().ServiceProvider.GetRequiredService<IReservationSettingsProxy>();
        Assert.Single(await proxy.GetAsync(take: 1, loadReferences: true));
        // Two entries show that the one-item page was not stored as the full list.
        Assert.Equal(2, (await proxy.GetAsync(loadReferences: true)).Count);
    }

    [Fact]
    public async Task An_empty_table_is_cached_as_an_empty_list_that_takes_the_next_record()
    {
        var services = new ServiceCollection().AddLogging();
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(c => c.BaseAddress = backOffice.BaseAddress);
        services.AddSingleton<ISessionDataService, SessionDataService>();
        var provider = services.AddMasterDataProxies().BuildServiceProvider();
        var proxy = provider.CreateScope().ServiceProvider.GetRequiredService<IChildLevelProxy>();

        // Reading the empty table caches an empty list. The post through the proxy then adds the
        // new record to it, so the session holds one entry without another read.
        Assert.Empty(await proxy.GetAsync(loadReferences: true));
        var posted = await proxy.PostAsync(new ChildLevelDTO { Name = "Baby" });

        Assert.Equal(posted.Id, Assert.Single(provider.GetRequiredService<ISessionDataService>().GetChildLevels()).Id);
    }

    [Theory]
    [InlineData(false, false, "A,B,C")]
    [InlineData(true, false, "A,B")]
    [InlineData(true, true, "A")]
    public async Task Cached_nations_are_narrowed_by_each_filter_set(bool onlyEnabled, bool onlyLanguageEnabled, string expected)
    {
        var services = new ServiceCollection().AddLogging();
        services.AddHttpClient<IPMSApiClient, PMSApiClient>(c => c.BaseAddress = backOffice.BaseAddress);
        services.AddSingleton<ISessionDataService, SessionDataService>();
        var provider = services.AddMasterDataProxies().BuildServiceProvider();
        // Seeds the session directly, so the expected names come from this list alone. A is
        // enabled and language-enabled, B only enabled, C only language-enabled. Both flags
        // together keep only A.
        provider.GetRequiredService<ISessionDataService>().SetNations(new() { new() { Name = "A", Enabled = true, LanguageEnabled = true }, new() { Name = "B", Enabled = true }, new() { Name = "C", LanguageEnabled = true } });

        var nations = await provider.CreateScope().ServiceProvider.GetRequiredService<INationProxy>().GetFilteredAsync(onlyEnabledEntries: onlyEnabled, onlyLanguageEnabledEntries: onlyLanguageEnabled);

        Assert.Equal(expected, string.Join(",", nations.Select(n => n.Name)));
    }

    [Fact]
    public void Session_caches_settings_hands_out_copies_and_notices_reservation_changes()
    {
        var session = new SessionDataService();
        var setting = new ReservationSettingsDTO { Id = Guid.NewGuid(), Identifier = "CheckInTime", Value = "16:00" };
        session.SetReservationSettings(new() { setting });

        // Editing the returned object does not reach the cache, because the session hands out
        // copies. The set then replaces the entry with the same Id.
        session.GetReservationSetting(setting.Id).Value = "edited";
        session.SetReservationSetting(new ReservationSettingsDTO { Id = setting.Id, Identifier = "CheckInTime", Value = "15:00" });

        // Single confirms the set replaced the entry rather than adding a second one.
        Assert.Equal("15:00", Assert.Single(session.GetReservationSettings()).Value);
        session.RemoveReservationSetting(setting.Id);
        Assert.Null(session.GetReservationSetting(setting.Id));

        var reservation = new ReservationDTO { Id = Guid.NewGuid() };
        // With nothing pre-saved, any reservation counts as changed.
        Assert.True(session.ReservationHasChanges(reservation));
        session.SetPreSavedReservation(reservation);
        Assert.False(session.ReservationHasChanges(reservation));
        // Changing the same object after pre-saving is detected, so the session must keep its own
        // snapshot rather than the reference.
        reservation.ReservationRooms = new() { new() };
        Assert.True(session.ReservationHasChanges(reservation));
    }
}
