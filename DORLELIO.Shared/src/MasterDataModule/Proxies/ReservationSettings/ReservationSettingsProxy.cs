/*
 * Reads and writes reservation settings through the API client and keeps a per-session copy in
 * ISessionDataService. Reads check the session first and call the server only on a miss. A miss
 * fills the cache either directly or from a background reload with references. Saves write the
 * server's results into the cache, and deletes remove the cache entry before calling the server.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.ReservationSettings;

namespace DORLELIO.Shared.MasterDataModule.Proxies.ReservationSettings;

public class ReservationSettingsProxy : DORLELIOProxyBase<ReservationSettingsDTO>, IReservationSettingsProxy
{
    private readonly IPMSApiClient client;
    private readonly ISessionDataService sessionDataService;

    public override string Controller { get; set; } = "masterdata/ReservationSettings";

    public ReservationSettingsProxy(IPMSApiClient client, ISessionDataService sessionDataService)
        : base(client)
    {
        this.client = client;
        this.sessionDataService = sessionDataService;
    }

    public override async Task<List<ReservationSettingsDTO>> GetAsync(int? skip = null, int? take = null, bool loadReferences = false, string? cultureCode = default)
    {
        var reservationSettings = sessionDataService.GetReservationSettings();

        var reservationSettingsCount = reservationSettings is not null ? reservationSettings.Count : 0;

        // An empty cached list counts as a miss, the same as null, so the server is queried again.
        if (reservationSettings is null || reservationSettingsCount == 0)
        {
            reservationSettings = await client.GetAsync<ReservationSettingsDTO>(Controller, null, skip, take, loadReferences, cultureCode);

            // Only a full, unpaged result loaded with references is cached as is. A paged or
            // reference-free call, for example skip 0 and take 10, returns those rows at once.
            // Meanwhile a task the caller does not wait for loads all settings with references and
            // caches them.
            if (loadReferences == false || skip is not null || take is not null)
            {
                _ = Task.Run(async () =>
                {
                    var reservationSettingsLoadedWithReferences = await client.GetAsync<ReservationSettingsDTO>(Controller, null, cultureCode: cultureCode, loadReferences: true);
                    sessionDataService.SetReservationSettings(reservationSettingsLoadedWithReferences);
                });
            }
            else
            { sessionDataService.SetReservationSettings(reservationSettings); }
        }

        return reservationSettings;
    }

    public async Task<ReservationSettingsDTO?> GetByIdAsync(Guid entityId, bool loadReferences = true, string? cultureCode = default)
    {
        var reservationSetting = sessionDataService.GetReservationSetting(entityId);

        if (reservationSetting is null)
        {
            reservationSetting = await client.GetByIdAsync<ReservationSettingsDTO>(entityId, Controller, loadReferences: loadReferences, cultureCode: cultureCode);

            // The same scheme applies to one record. A reference-free result is returned at once
            // and is later replaced in the cache by a background reload with references.
            if (loadReferences == false)
            {
                _ = Task.Run(async () =>
                {
                    var reservationSettingLoadedWithReferences = await client.GetByIdAsync<ReservationSettingsDTO>(entityId, Controller, loadReferences: true, cultureCode: cultureCode);
                    sessionDataService.SetReservationSetting(reservationSettingLoadedWithReferences);
                });
            }
            else
            { sessionDataService.SetReservationSetting(reservationSetting); }
        }

        return reservationSetting;
    }

    public async Task<List<ReservationSettingsDTO>> SaveAsync(List<ReservationSettingsDTO> entityDTOs, string? cultureCode = default)
    {
        var savedReservationSetting = await client.PostAsync<List<ReservationSettingsDTO>>(entityDTOs, Controller, "SaveAsync", cultureCode: cultureCode);

        // Update session only after service confirmed the record was saved
        foreach (var reservationSetting in savedReservationSetting)
        {
            sessionDataService.SetReservationSetting(reservationSetting);
        }

        return savedReservationSetting;
    }

    /// <summary>
    /// The session entry is removed before the server call, so it is gone even if the delete
    /// request throws. A later read then fetches it from the server again.
    /// </summary>
    public override async Task DeleteAsync(Guid entityId)
    {
        sessionDataService.RemoveReservationSetting(entityId);
        await client.DeleteAsync(entityId, Controller);
    }

    /// <summary>
    /// Bypasses the session cache, and the enum value is written into the route by its name.
    /// </summary>
    public async Task<List<ReservationSettingsDTO>> GetForCategoryAsync(ReservationSettingCategory category)
    {
        return await client.GetAsync<ReservationSettingsDTO>(Controller, $"GetForCategory/{category}");
    }
}
