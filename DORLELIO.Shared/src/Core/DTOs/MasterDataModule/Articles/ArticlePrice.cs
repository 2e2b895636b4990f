/*
 * Immutable pairing of an article Id with a resolved price, compared by value as records are.
 */
namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

public record ArticlePrice(Guid ArticleId, decimal Price);
