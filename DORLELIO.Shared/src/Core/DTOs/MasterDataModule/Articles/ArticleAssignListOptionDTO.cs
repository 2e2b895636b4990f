/*
 * Pairs one article with one list option by their two Guid keys.
 */
namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

public class ArticleAssignListOptionDTO
{
    public Guid ArticleId { get; set; }
    public Guid ListOptionId { get; set; }
}
