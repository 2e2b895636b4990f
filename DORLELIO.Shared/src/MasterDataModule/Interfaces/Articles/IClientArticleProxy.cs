using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles
{
    /// <summary>
    /// Client-side contract that offers only the fast booking article list.
    /// </summary>
    public interface IClientArticleProxy
    {

        /// <summary>
        /// Get all Articles for using in FastBooking
        /// </summary>
        /// <param name="cultureCode"></param>
        /// <returns></returns>
        public Task<List<ArticleDTO>> GetForFastBooking(string cultureCode = null);
    }
}
