/*
 * Passes article id and price unchanged to the ArticlePrice base record, adding no members.
 */
namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

public record RegularArticlePrice(Guid ArticleId, decimal Price) : ArticlePrice(ArticleId, Price);
