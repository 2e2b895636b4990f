/*
 * Proxy contract for expenditure article groups, adding nothing to the generic entity proxy
 * operations.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ExpenditureArticles;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.ExpenditureArticles;

public interface IExpenditureArticleGroupProxy : IEntityProxy<ExpenditureArticleGroupDTO>
{
}
