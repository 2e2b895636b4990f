using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles
{
    /// <summary>
    /// Interface for article proxy.
    /// </summary>
    public interface IArticleProxy : IEntityProxy<ArticleDTO>
    {
        /// <summary>
        /// The collection of existing product groups.
        /// </summary>
        /// <param name="productGroupId">Id of the selected product group.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>Returns the <see cref="ArticleDTO"s/>.</returns>
        public Task<List<ArticleDTO>> GetForProductGroupAsync(Guid productGroupId, string cultureCode = null);

        /// <summary>
        /// The collection of existing rate adjustments.
        /// </summary>
        /// <param name="rateAdjustmentId">Id of the selected rate adjustment.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>Returns the <see cref="ArticleDTO"s/>.</returns>
        public Task<List<ArticleDTO>> GetForRateAdjustmentAsync(Guid rateAdjustmentId, string cultureCode = null);

        /// <summary>
        /// The collection of all articles for TouristTax
        /// </summary>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>Returns the <see cref="ArticleDTO"></returns>
        public Task<List<ArticleDTO>> GetForTouristTax(string cultureCode = null);
        /// <summary>
        /// The collection of existing articles which are currently valid.
        /// </summary>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>Returns the <see cref="ArticleDTO"/>.</returns>
        public Task<List<ArticleDTO>> GetCurrentlyValidAsync(string cultureCode = null);

        /// <summary>
        /// Updates an entity.
        /// </summary>
        /// <param name="articleDTO">ArticleDTO to be saved.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>Returns the <see cref="ArticleDTO"/>.</returns>
        public Task<ArticleDTO> SaveAsync(ArticleDTO articleDTO, string cultureCode = null);

        /// <summary>
        /// Get all articlenumbers from db.
        /// </summary>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<int>> GetAllArticleNumbers(string cultureCode = null);

        /// <summary>
        /// Get all Articles for using in FastBooking
        /// </summary>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<ArticleDTO>> GetForFastBooking(string cultureCode = null);

        /// <summary>
        /// Get Articles by FastBooking Interval
        /// </summary>
        /// <param name="fastBookingInterval"></param>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<ArticleDTO>> GetForFastBookingByFastBookingInterval(string fastBookingInterval, string cultureCode = null);

        /// <summary>
        /// Gets all Articles which should be shown in the IBE
        /// </summary>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<ArticleDTO>> GetArticlesForIBE(string cultureCode = null);
    }
}
