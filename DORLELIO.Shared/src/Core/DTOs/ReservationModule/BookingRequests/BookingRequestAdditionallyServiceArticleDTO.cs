/*
 * Describes an extra service article attached to a booking request: article Id and object, name,
 * image URL, price, optional description and tax rate. Unlike the reporting DTOs it has no Id of
 * its own; equality and hashing use ArticleId, so a set holds each article once.
 */
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.TaxRates;
using System;

namespace DORLELIO.Shared.Core.DTOs.ReservationModule.BookingRequests
{
    public class BookingRequestAdditionallyServiceArticleDTO : IEquatable<BookingRequestAdditionallyServiceArticleDTO>, IComparable<BookingRequestAdditionallyServiceArticleDTO>
    {
        public Guid ArticleId { get; set; }
        public ArticleDTO Article { get; set; }

        public string ArticleName { get; set; }
        public string ArticleImgURL { get; set; }

        public decimal ArticlePrice { get; set; }

        public string? ArticleDescription { get; set; }

        public Guid TaxRateId { get; set; }
        public TaxRateDTO TaxRate { get; set; }

        public bool Equals(BookingRequestAdditionallyServiceArticleDTO? other)
        {
            if (other == null) return false;

            return this.ArticleId.Equals(other.ArticleId);
        }

        public override int GetHashCode()
        {
            return this.ArticleId.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return this.Equals(obj as BookingRequestAdditionallyServiceArticleDTO);
        }

        public int CompareTo(BookingRequestAdditionallyServiceArticleDTO other)
        {
            // Ordering goes by ArticleName with the current culture, so two entries can sort as
            // equal while having different ArticleIds.
            return this.ArticleName.CompareTo(other.ArticleName);
        }
    }
}
