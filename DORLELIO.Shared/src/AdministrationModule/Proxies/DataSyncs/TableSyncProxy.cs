/*
 * Keeps the session's cached master-data tables in step with the server. Check first makes sure
 * the device has an id kept in browser local storage, then reads a sync hash from session storage.
 * With a hash, the server's CheckSyncState answer marks which tables are out of date, and only
 * those are cleared in the session data service and reloaded through their own proxies. Without a
 * hash, all twelve tables are loaded in a fixed order without clearing. A developer switch on the
 * session data service skips the whole check, and SaveAsync and CheckSyncStateAsync are thin calls
 * on the "administration/TableSyncs" route.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.DTOs.AdministrationModule.DataSyncs;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.AdministrationModule.Interfaces.DataSyncs;
using Microsoft.Extensions.Logging;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.MasterDataModule.Interfaces.HotelInformations;
using DORLELIO.Shared.Core.Interfaces;
using Blazored.SessionStorage;
using DORLELIO.Shared.AccountingModule.Interfaces.Currencies;
using DORLELIO.Shared.MasterDataModule.Interfaces.Nations;
using DORLELIO.Shared.MasterDataModule.Interfaces.RoomCategories;
using System.Reflection;
using DORLELIO.Shared.MasterDataModule.Interfaces.Equipments;
using DORLELIO.Shared.MasterDataModule.Interfaces.ChildLevels;
using DORLELIO.Shared.PricingSystemModule.Interfaces.Packages;
using DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;
using DORLELIO.Shared.MasterDataModule.Interfaces.CancellationPolicies;
using DORLELIO.Shared.PricingSystemModule.Interfaces.RateTemplates;
using DORLELIO.Shared.MasterDataModule.Interfaces.ReservationSettings;
using DORLELIO.Shared.AddressModule.Interfaces.Contacts;
using Blazored.LocalStorage;

namespace DORLELIO.Shared.AdministrationModule.Proxies.DataSyncs;

public class TableSyncProxy : DORLELIOProxyBase<TableSyncDTO>, ITableSyncProxy
{
    public override string Controller { get; set; } = "administration/TableSyncs";
    private readonly IPMSApiClient apiClient;
    /// <summary>
    /// Session storage is only read here, for the "synchash" key; what it holds ends with the
    /// browser session, unlike the device id in local storage.
    /// </summary>
    private readonly ISessionStorageService sessionStorageService;
    /// <summary>
    /// Shared session cache: it supplies the developer skip switch, receives the device id, and has
    /// one truncate method per synced table.
    /// </summary>
    private readonly ISessionDataService sessionDataService;
    /// <summary>
    /// These twelve proxies, one per synced table, are used in this class only through GetAsync in
    /// Check, to reload their table.
    /// </summary>
    private readonly IHotelInformationProxy hotelInformationProxy;
    private readonly IRoomCategoryProxy roomCategoryProxy;
    private readonly INationProxy nationProxy;
    private readonly ICurrencyProxy currencyProxy;
    private readonly IEquipmentProxy equipmentProxy;
    private readonly IChildLevelProxy childLevelProxy;
    private readonly IPackageProxy packageProxy;
    private readonly IRoomProxy roomProxy;
    private readonly ICancellationPolicyProxy cancellationPolicyProxy;
    private readonly IRateTemplateProxy rateTemplateProxy;
    private readonly IReservationSettingsProxy reservationSettingsProxy;
    private readonly IContactFieldSettingProxy contactFieldSettingProxy;
    /// <summary>
    /// Local storage holds "DeviceId", so the id survives across browser sessions.
    /// </summary>
    private readonly ILocalStorageService localStorageService;

    public TableSyncProxy(
        IPMSApiClient apiClient,
        ISessionStorageService sessionStorageService,
        ISessionDataService sessionDataService,
        IHotelInformationProxy hotelInformationProxy,
        IRoomCategoryProxy roomCategoryProxy,
        INationProxy nationProxy,
        ICurrencyProxy currencyProxy,
        IEquipmentProxy equipmentProxy,
        IChildLevelProxy childLevelProxy,
        IPackageProxy packageProxy,
        IRoomProxy roomProxy,
        ICancellationPolicyProxy cancellationPolicyProxy,
        IRateTemplateProxy rateTemplateProxy,
        IReservationSettingsProxy reservationSettingsProxy,
        IContactFieldSettingProxy contactFieldSettingProxy,
        ILocalStorageService localStorageService
    ) : base(apiClient)
    {
        this.apiClient = apiClient;
        this.sessionStorageService = sessionStorageService;
        this.sessionDataService = sessionDataService;
        this.hotelInformationProxy = hotelInformationProxy;
        this.roomCategoryProxy = roomCategoryProxy;
        this.nationProxy = nationProxy;
        this.currencyProxy = currencyProxy;
        this.equipmentProxy = equipmentProxy;
        this.childLevelProxy = childLevelProxy;
        this.packageProxy = packageProxy;
        this.roomProxy = roomProxy;
        this.cancellationPolicyProxy = cancellationPolicyProxy;
        this.rateTemplateProxy = rateTemplateProxy;
        this.reservationSettingsProxy = reservationSettingsProxy;
        this.contactFieldSettingProxy = contactFieldSettingProxy;
        this.localStorageService = localStorageService;
    }

    public async Task<TableSyncDTO> SaveAsync(TableSyncDTO entityDTO, string? cultureCode = null)
    {
        // nameof yields "SaveAsync", so the method name is also the action name on the route.
        return await apiClient.PostAsync<TableSyncDTO>(
            entityDTO,
            Controller,
            nameof(SaveAsync),
            cultureCode
        );
    }

    /// <summary>
    /// Prüft die Hashes mit den Hashes in der Datenbank und überschreibt sie falls sie nicht sychron sind.
    /// </summary>
    /// <returns></returns>
    public async Task<TableSyncDTO> CheckSyncStateAsync(string hash)
    {
        // The hash is sent as the id of the CheckSyncState action; Check reads the returned DTO's
        // underscore-named bool properties by reflection as per-table sync flags.
        return await apiClient.GetByIdAsync<TableSyncDTO>(hash, Controller, "CheckSyncState", true);
    }

    /// <summary>
    /// Prüft ob die TableDataSync hashes aktuell sind und lädt diese und updated wenn nicht.
    /// </summary>
    /// <returns></returns>
    public async Task Check()
    {
        // When the developer switch is on, Check returns before anything else, so no device id is
        // created or stored and no table is reloaded.
        if (sessionDataService.GetDevDoNotUseSessionDataService())
        {
            return;
        }

        // Runs before the hash check on each call that gets past the switch, so the session data
        // service holds a device id even when no table needs reloading.
        await GetDeviceId();

        var hash = await sessionStorageService.GetItemAsStringAsync("synchash");
        // Null, empty or whitespace-only values all count as no hash and take the full-load branch
        // below.
        if (!string.IsNullOrWhiteSpace(hash))
        {
            var result = await CheckSyncStateAsync(hash);
            // Every public property of the result's runtime type is inspected; reflection gives no
            // guaranteed order, so the order in which stale tables reload is not fixed.
            var propertys = result.GetType().GetProperties();

            foreach (var item in propertys)
            {
                // Only names containing '_' are treated as sync flags; each such property must
                // hold a non-null bool, or the cast throws and stops the check. A true value means
                // the table is in sync and is skipped.
                if (item.Name.Contains('_') && !(bool)item.GetValue(result))
                {
                    // The table is chosen by the text between the first and second underscore,
                    // compared case-sensitively: a false property named X_Rooms gives "Rooms" and
                    // reloads rooms, while a segment matching none of the twelve names is ignored.
                    if (item.Name.Split('_')[1].Equals("HotelInformation"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() HotelInformation nicht synchron");
                        // Each branch clears that table's cached entries before awaiting the
                        // proxy's GetAsync, so the old rows are gone when the reload runs; a
                        // GetAsync that throws ends the loop and leaves later stale tables
                        // untouched.
                        sessionDataService.TruncateHotelInformations();
                        await hotelInformationProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("RoomCategories"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() RoomCategories nicht synchron");
                        sessionDataService.TruncateRoomCategories();
                        await roomCategoryProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("Nations"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() Nations nicht synchron");
                        sessionDataService.TruncateNations();
                        await nationProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("Currencies"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() Currencies nicht synchron");
                        sessionDataService.TruncateCurrencies();
                        await currencyProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("Equipments"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() Equipments nicht synchron");
                        sessionDataService.TruncateEquipments();
                        await equipmentProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("ChildLevels"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() ChildLevels nicht synchron");
                        sessionDataService.TruncateChildLevels();
                        await childLevelProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("Packages"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() Packages nicht synchron");
                        sessionDataService.TruncatePackages();
                        await packageProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("Rooms"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() Rooms nicht synchron");
                        sessionDataService.TruncateRooms();
                        await roomProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("CancellationPolicies"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() CancellationPolicies nicht synchron");
                        sessionDataService.TruncateCancellationPolicies();
                        await cancellationPolicyProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("RateTemplates"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() RateTemplates nicht synchron");
                        sessionDataService.TruncateRateTemplates();
                        await rateTemplateProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("ReservationSettings"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() ReservationSettings nicht synchron");
                        sessionDataService.TruncateReservationSettings();
                        await reservationSettingsProxy.GetAsync();
                    }
                    else if (item.Name.Split('_')[1].Equals("ContactFieldSettings"))
                    {
                        Logging.Log(item.Name, 1, "[TableSyncProxy] Check() ContactFieldSettings nicht synchron");
                        sessionDataService.TruncateContactFieldSettings();
                        await contactFieldSettingProxy.GetAsync();
                    }
                }
            }
        }
        else
        {
            // With no hash stored, every table is fetched in this fixed order, one awaited call
            // after another, without truncating the session data first.
            await hotelInformationProxy.GetAsync();
            await roomCategoryProxy.GetAsync();
            await nationProxy.GetAsync();
            await currencyProxy.GetAsync();
            await equipmentProxy.GetAsync();
            await childLevelProxy.GetAsync();
            await packageProxy.GetAsync();
            await roomProxy.GetAsync();
            await cancellationPolicyProxy.GetAsync();
            await rateTemplateProxy.GetAsync();
            await reservationSettingsProxy.GetAsync();
            await contactFieldSettingProxy.GetAsync();
        }

    }

    public async Task<Guid> GetDeviceId()
    {
        // The result of TryParse is ignored: a missing or unparsable value leaves deviceId as
        // Guid.Empty, which leads to a new id below.
        Guid.TryParse(await localStorageService.GetItemAsStringAsync("DeviceId"), out var deviceId);
        if(deviceId == Guid.Empty)
        {
            deviceId = Guid.NewGuid();
            // The new id is written back in string form, so later calls, including those in later
            // browser sessions, parse and reuse it instead of generating another.
            await localStorageService.SetItemAsStringAsync("DeviceId", deviceId.ToString());
        }
        // The id is pushed into the session data service on every call, whether it was read or
        // newly made, and callers also get it as the return value.
        sessionDataService.SetDeviceId(deviceId);
        return deviceId;
    }
}
