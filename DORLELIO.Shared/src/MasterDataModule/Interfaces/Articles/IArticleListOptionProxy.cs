/*
 * Proxy contract for article list options, adding nothing to the generic entity proxy.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.MasterDataModule.Interfaces.Articles;

public interface IArticleListOptionProxy : IEntityProxy<ArticleListOptionDTO>
{
}
