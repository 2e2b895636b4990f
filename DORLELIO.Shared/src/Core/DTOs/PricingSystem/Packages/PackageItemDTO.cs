/*
 * Holds one priced line of a package: its article, rank, price, pricing type and interval rhythm.
 * PackageDTO reads these to build RelevantPackageItem records and matches child level items to
 * them by Rank. Equality uses Id, ordering uses Rank, and Clone is shallow.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages
{
    public class PackageItemDTO : EntityDTO, IEquatable<PackageItemDTO>, IComparable<PackageItemDTO>, IId, ICloneable
    {
        public int? Rank { get; set; }
        public Guid? PackageId { get; set; }
        public Guid? ArticleId { get; set; }
        public ArticleDTO Article { get; set; }
        public int? BookingDay { get; set; }
        public decimal? Price { get; set; }
        public PricingType PricingType { get; set; }
        public IntervalRhythm IntervalRhythm { get; set; }
        public bool HasModifications { get; set; }
        public bool Equals(PackageItemDTO other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PackageItemDTO);
        }

        public int CompareTo(PackageItemDTO other)
        {
            // Needs other to be non-null and this Rank to be set. other.Rank is boxed to object,
            // and a null there sorts before this item.
            return Rank.Value.CompareTo(other.Rank);
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Requires Article to be set. A RegularArticlePrice from the article is replaced by this
        /// item's own Price (0 when null) keyed by ArticleId, so ArticleId must then be set. Any
        /// other price kind is returned unchanged.
        /// </summary>
        public ArticlePrice GetArticlePrice(DateOnly referenceDate)
        {
            var packageItemPrice = Article.GetPriceForAdult(referenceDate);
            if (packageItemPrice is RegularArticlePrice)
            {
                packageItemPrice = new ArticlePrice(ArticleId.Value, Price ?? 0);
            }

            return packageItemPrice;
        }
    }
}
