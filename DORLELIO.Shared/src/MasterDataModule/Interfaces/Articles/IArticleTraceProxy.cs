using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles
{
    /// <summary>
    /// Interface for the ArticleTraceProxy
    /// </summary>
    public interface IArticleTraceProxy : IEntityProxy<ArticleTraceDTO>
    {
        /// <summary>
        /// Gets the <see cref="ArticleTrace"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="PricingSystem.ArticleTrace"/>s</returns>
        public Task<List<ArticleTraceDTO>> GetForArticleAsync(Guid articleId, string cultureCode = null);

        /// <summary>
        /// Creates many <see cref="ArticleTrace"/>s for an article.
        /// </summary>
        /// <param name="articleId">The article's id.</param>
        /// <param name="articleTraceDTOs">The <see cref="ArticleTraceDTO"/>s</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="Pricing.ArticleTrace"/></returns>
        public Task<List<ArticleTraceDTO>> PostForArticleAsync(Guid articleId, IEnumerable<ArticleTraceDTO> articleTraceDTOs, string cultureCode = null);
    }
}
