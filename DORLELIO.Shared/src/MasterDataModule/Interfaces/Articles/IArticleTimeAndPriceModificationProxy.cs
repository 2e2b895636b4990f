using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles
{
    /// <summary>
    /// Interface for the ArticleTimeAndPriceModificationProxy
    /// </summary>
    public interface IArticleTimeAndPriceModificationProxy : Core.Interfaces.IEntityProxy<ArticleTimeAndPriceModificationDTO>
    {
        /// <summary>
        /// Gets the <see cref="ArticleTimeAndPriceModificationDTO"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="PricingSystem.ArticleTimeAndPriceModificationDTO"/>s</returns>
        public Task<List<ArticleTimeAndPriceModificationDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null);

        /// <summary>
        /// Creates many <see cref="ArticleTimeAndPriceModification"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="articleValidityPeriodDTOs">The <see cref="ArticleTimeAndPriceModification"/>s</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="Pricing.ArticleTimeAndPriceModification"/></returns>
        public Task<List<ArticleTimeAndPriceModificationDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleTimeAndPriceModificationDTO> articleValidityPeriodDTOs, string cultureCode = null);

        /// <summary>
        /// Gets the ArticleTimeAndPriceModification for the date, which is valid for the selected day.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="date">The date.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="Pricing.ArticleTimeAndPriceModification"/></returns>
        public Task<ArticleTimeAndPriceModificationDTO> GetByDateAsync(Guid articleId, DateTime date, string cultureCode = null);
    }
}
