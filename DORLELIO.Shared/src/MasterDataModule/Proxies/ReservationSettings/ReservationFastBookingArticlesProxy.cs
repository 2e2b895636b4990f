/*
 * Sends lists of reservation fast-booking articles to the
 * "masterdata/ReservationFastBookingArticles" controller through the shared API client. Other
 * operations come from DORLELIOProxyBase, which receives the same client.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models.Bases;
using DORLELIO.Shared.Core.Shared.Interfaces;
using DORLELIO.Shared.MasterDataModule.Interfaces.ReservationSettings;

namespace DORLELIO.Shared.MasterDataModule.Proxies.ReservationSettings;

public class ReservationFastBookingArticlesProxy : DORLELIOProxyBase<ReservationFastBookingArticleDTO>, IReservationFastBookingArticlesProxy
{
    private readonly IPMSApiClient client;
    public override string Controller { get; set; } = "masterdata/ReservationFastBookingArticles";

    public ReservationFastBookingArticlesProxy(IPMSApiClient client)
        : base(client)
    {
        this.client = client;
    }

    /// <summary>
    /// Posts the whole list in one request to the SaveAsync action and returns the list the server
    /// sends back. Unlike the reservation settings proxy, it writes nothing to the session cache.
    /// </summary>
    public async Task<List<ReservationFastBookingArticleDTO>> SaveAsync(List<ReservationFastBookingArticleDTO> reservationFastBookingArticles, string? cultureCode = default)
    {
        var savedReservationFastBookingArticles = await client.PostAsync<List<ReservationFastBookingArticleDTO>>(reservationFastBookingArticles, Controller, "SaveAsync", cultureCode: cultureCode);

        return savedReservationFastBookingArticles;
    }
}
