using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles
{
    /// <summary>
    /// Interface for the ArticleChildPriceModificationProxy
    /// </summary>
    public interface IArticleChildPriceModificationProxy : Core.Interfaces.IEntityProxy<ArticleChildPriceModificationDTO>
    {
        /// <summary>
        /// Gets the <see cref="ArticleChildPriceModification"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="PricingSystem.ArticleChildPriceModification"/>s</returns>
        public Task<List<ArticleChildPriceModificationDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null);

        /// <summary>
        /// Creates many <see cref="ArticleChildPriceModification"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="articleValidityPeriodDTOs">The <see cref="ArticleChildPriceModificationDTO"/>s</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="Pricing.ArticleChildPriceModification"/></returns>
        public Task<List<ArticleChildPriceModificationDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleChildPriceModificationDTO> articleValidityPeriodDTOs, string cultureCode = null);
    }
}
