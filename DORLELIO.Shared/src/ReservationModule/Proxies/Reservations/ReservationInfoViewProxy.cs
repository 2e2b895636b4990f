/*
 * Reads reservation-info view DTOs through the shared API client under the
 * "reservation/ReservationInfosView" route. It inherits the base proxy calls and adds one
 * date-filtered lookup.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations;

public class ReservationInfoViewProxy : DORLELIOProxyBase<ReservationInfoViewDTO>,
        IReservationInfoViewProxy
{
    private readonly IPMSApiClient apiClient;
    public override string Controller { get; set; } = "reservation/ReservationInfosView";

    public ReservationInfoViewProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    /// <summary>
    /// The path is the method's own name followed by the date as yyyy-MM-dd, so renaming the method
    /// changes the route the server must serve.
    /// </summary>
    public async Task<List<ReservationInfoViewDTO>> GetReservationInfosFromDateAsync(DateOnly date, string cultureCode) =>
        await apiClient.GetForAsync<ReservationInfoViewDTO>(Controller, $"{nameof(GetReservationInfosFromDateAsync)}/{date:yyyy-MM-dd}", cultureCode);
}
