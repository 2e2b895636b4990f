using DORLELIO.Shared.Core.DTOs.MasterDataModule.ExpenditureArticles;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ExpenditureArticles
{
    /// <summary>
    /// Interface for the ExpenditureArticleProxy.
    /// </summary>
    public interface IExpenditureArticleProxy : IEntityProxy<ExpenditureArticleDTO>
    {

        /// <summary>
        /// Updates a entity.
        /// </summary>
        /// <param name="entityDTO">The <see cref="IEntityDTO"/>.</param>
        /// <param name="cultureCode">Language in which the texts are returned.</param>
        /// <returns>The saved <see cref="IEntityDTO"/>.</returns>
        public Task<ExpenditureArticleDTO> SaveAsync(ExpenditureArticleDTO entityDTO, string cultureCode = null);

        /// <summary>
        /// Gets all expenditure article numbers.
        /// </summary>
        /// <returns>List of all available expenditure article numbers.</returns>
        public Task<List<int>> GetAllExpenditureArticleNumbers(string cultureCode = null);
    }
}
