/*
 * Holds one ranked, priced article entry of a package child level and picks which price applies to
 * it on a given date.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages
{
    public class PackageChildLevelItemDTO : EntityDTO, IComparable<PackageChildLevelItemDTO>, IId
    {
        public decimal? Price { get; set; }
        public int? Rank { get; set; }
        public Guid? PackageChildLevelId { get; set; }
        public Guid? ArticleId { get; set; }
        public ArticleDTO Article { get; set; }
        public bool HasModifications { get; set; }

        public int CompareTo(PackageChildLevelItemDTO other)
        {
            // Orders by Rank, which must be set on this item; a null Rank on the other item sorts
            // first.
            return Rank.Value.CompareTo(other.Rank);
        }

        public ArticlePrice GetArticlePrice(DateOnly referenceDate)
        {
            var articlePrice = Article.GetPriceForChild(referenceDate, PackageChildLevelId);
            // A regular article price gives way to this item's own Price, with null becoming 0;
            // any other price kind is returned unchanged.
            if (articlePrice is RegularArticlePrice)
            {
                return new ArticlePrice(ArticleId.Value, Price.GetValueOrDefault());
            }
            else
            {
                return articlePrice;
            }
        }
    }
}
