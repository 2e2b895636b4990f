/*
 * Sends reservation-info DTOs to the server through the shared API client under the
 * "reservation/ReservationInfos" route. It keeps the standard entity calls of the base proxy and
 * adds one PUT keyed by id.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.ReservationModule.Interfaces.Reservations;

namespace DORLELIO.Shared.ReservationModule.Proxies.Reservations;

public class ReservationInfoProxy : DORLELIOProxyBase<ReservationInfoDTO>,
    IReservationInfoProxy
{
    private readonly IPMSApiClient apiClient;
    public override string Controller { get; set; } = "reservation/ReservationInfos";

    public ReservationInfoProxy(IPMSApiClient apiClient) : base(apiClient)
    {
        this.apiClient = apiClient;
    }

    /// <summary>
    /// Sends the id and the whole DTO as a PUT to the same route, and returns the DTO the client
    /// reads back from the response.
    /// </summary>
    public Task<ReservationInfoDTO> SetReservationInfoAsDoneAsync(Guid reservationInfoId, ReservationInfoDTO reservationInfo) => apiClient.PutAsync<ReservationInfoDTO>(reservationInfoId, reservationInfo, Controller);
}
