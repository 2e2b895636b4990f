/*
 * Extends the shared entity proxy for fast booking articles with a batch save.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ReservationSettings
{
    public interface IReservationFastBookingArticlesProxy : IEntityProxy<ReservationFastBookingArticleDTO>
    {
        /// <summary>
        /// Takes a list of DTOs and returns a list of DTOs, so several entries are saved in one
        /// call.
        /// </summary>
        Task<List<ReservationFastBookingArticleDTO>> SaveAsync(List<ReservationFastBookingArticleDTO> reservationFastBookingArticles, string? cultureCode = null);
    }
}
