using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles
{
    /// <summary>
    /// Interface for the ArticleTracesDepartmentProxy
    /// </summary>
    public interface IArticleTracesDepartmentProxy : Core.Interfaces.IEntityProxy<ArticleTracesDepartmentDTO>
    {
        /// <summary>
        /// Gets the <see cref="ArticleTracesDepartmentDTO"/>s.
        /// </summary>
        /// <param name="traceId">The trace's Id.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The <see cref="ArticleTracesDepartment"/>s</returns>
        public Task<List<ArticleTracesDepartmentDTO>> GetForTraceAsync(Guid traceId, string cultureCode = null);
    }
}
