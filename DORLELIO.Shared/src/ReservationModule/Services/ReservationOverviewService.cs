/*
 * Loads reservation lists for named tiles through the reservation proxy and keeps only the most
 * recent list, together with the tile it belongs to. ReloadDetailedReservationOverviewAsync asks
 * HasDetailedData whether that one shared list can be returned or must be fetched again, then
 * raises HasChanged after each reload. Exceptions from the proxy are caught, and the list held
 * before the call is returned. A separate call returns the tablet devices from the devices proxy,
 * sorted by name.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Devices;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.MasterDataModule.Interfaces.Devices;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

namespace DORLELIO.Shared.ReservationModule.Services;

/// <summary>
/// Keeps the reservation list of the tile last loaded; asking for another tile loads that tile's
/// list in its place.
/// </summary>
public class ReservationOverviewService : IDisposable, IReservationOverviewService
{
    private readonly IReservationProxy reservationProxy;
    private readonly IDevicesProxy devicesProxy;
    /// <summary>
    /// Raised after every successful reload, always with a new empty list as its argument.
    /// </summary>
    public event EventHandler<List<ReservationDTO>>? HasChanged;
    private readonly DateTime detailedDataAge = DateTime.MinValue;
    /// <summary>
    /// The single list shared by all tiles. It starts empty, so the first non-forced call for any
    /// tile loads.
    /// </summary>
    private List<ReservationDTO> detailedData = new();
    /// <summary>
    /// Names the tile whose list detailedData holds; it stays null until the first reload.
    /// </summary>
    private string? detailedDataTile;

    public ReservationOverviewService(IReservationProxy reservationProxy, IDevicesProxy devicesProxy)
    {
        this.reservationProxy = reservationProxy;
        this.devicesProxy = devicesProxy;
    }

    /// <summary>
    /// Forces a reload of all three tiles in turn. Since they share one cache, when all succeed the
    /// cache ends with the stay-over list and HasChanged fires three times.
    /// </summary>
    private async void ReservationChanged(object? sender, System.EventArgs e)
    {
        await ReloadDetailedReservationOverviewAsync("check-in", true).ConfigureAwait(false);
        await ReloadDetailedReservationOverviewAsync("check-out", true).ConfigureAwait(false);
        await ReloadDetailedReservationOverviewAsync("stay-over", true).ConfigureAwait(false);
    }

    public void Dispose()
    { }

    /// <summary>
    /// Example: two non-forced check-out calls in a row fetch once, provided the first returns a
    /// non-empty list. A stay-over call between them replaces the cache, so the next check-out call
    /// fetches again.
    /// </summary>
    public async Task<List<ReservationDTO>> ReloadDetailedReservationOverviewAsync(string tileIdentifier, bool force = false, DateOnly? date = null)
    {
        try
        {
            // Without force, reloads only when the cache is empty or holds another tile's list;
            // detailedDataAge stays at DateTime.MinValue, so the ten-minute age test always passes.
            if (force || (!HasDetailedData(tileIdentifier) && detailedDataAge <= DateTime.Now.AddMinutes(-10)))
            {
                // reservation-ticker uses the same arrivals query as check-in, but its list is
                // cached under its own tile name.
                switch (tileIdentifier)
                {
                    case "check-in":
                    case "reservation-ticker":
                        // Arrivals are fetched only when a date is given; otherwise the list
                        // already cached is kept and returned.
                        if (date.HasValue)
                        {
                            detailedData = await this.reservationProxy.GetForArrivingGuestsAsync(null, null, false, null, date);
                        }

                        break;

                    case "check-out":
                        detailedData = await this.reservationProxy.GetForLeavingGuestsAsync(null, null, false, null, date);
                        break;

                    case "stay-over":
                        // The date argument is not passed to the in-house query.
                        detailedData = await this.reservationProxy.GetForGuestsInHouseAsync(null, null);

                        break;

                    // An unknown tile is logged and gets an empty list under its name, so every
                    // later non-forced call for it goes through this branch again.
                    default:
                        Logging.Log($"[ReservationOverviewService] ReloadDetailedReservationOverviewAsync: Unknown tileIdentifier: {tileIdentifier}");
                        detailedData = new List<ReservationDTO>();
                        break;
                }

                detailedDataTile = tileIdentifier;
                // The event only signals that a reload happened; the loaded reservations reach
                // callers through the return value.
                this.HasChanged?.Invoke(this, new List<ReservationDTO>());
            }

            return detailedData;
        }
        catch (Exception)
        {
        }

        // Reached only after a proxy call threw. The cache and its tile name stay as they were
        // before the call, that earlier list is returned, and HasChanged is not raised.
        return detailedData;
    }
    private bool HasDetailedData(string tileIdentifier)
    {
        // A null or empty list, or the list of another tile, counts as no data, which lets the next
        // non-forced call reload.
        if (this.detailedData is null || this.detailedDataTile != tileIdentifier)
        {
            return false;
        }

        if (this.detailedData.Any() == false)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Fetches the tablet-type devices and sorts them by Name with the default string comparer.
    /// </summary>
    public async Task<List<DeviceDTO>> GetTablets()
    {
        var tablets = await this.devicesProxy.GetDevicesByType(DeviceType.Tablet);
        return tablets.OrderBy(i => i.Name).ToList();
    }
}
