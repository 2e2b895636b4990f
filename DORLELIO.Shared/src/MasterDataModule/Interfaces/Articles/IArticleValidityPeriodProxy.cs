using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles
{
    /// <summary>
    /// Interface for the ArticleValidityPeriodProxy
    /// </summary>
    public interface IArticleValidityPeriodProxy : IEntityProxy<ArticleValidityPeriodDTO>
    {
        /// <summary>
        /// Gets the <see cref="ArticleValidityPeriod"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="PricingSystem.ArticleValidityPeriod"/>s</returns>
        public Task<List<ArticleValidityPeriodDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null);

        /// <summary>
        /// Creates many <see cref="ArticleValidityPeriod"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="articleValidityPeriodDTOs">The <see cref="ArticleValidityPeriodDTO"/>s</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="Pricing.ArticleValidityPeriod"/></returns>
        public Task<List<ArticleValidityPeriodDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleValidityPeriodDTO> articleValidityPeriodDTOs, string cultureCode = null);

        /// <summary>
        /// This returns a plain Task with no value, so the check can only report a problem through
        /// the task itself, such as an exception.
        /// </summary>
        Task IsArticleValidAsync(Guid articleId, DateTime date);
    }
}
