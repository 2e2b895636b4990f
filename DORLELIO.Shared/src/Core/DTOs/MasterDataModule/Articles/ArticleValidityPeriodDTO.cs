/*
 * Holds one validity period of an article: a date range, per-weekday availability flags and an
 * annual-repetition flag. Both System.Text.Json and Newtonsoft.Json serialize it. Equality rests
 * on Id alone, while ordering compares range lengths in days.
 */
using Mapster;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using System;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles
{
    public class ArticleValidityPeriodDTO : EntityDTO, IEquatable<ArticleValidityPeriodDTO>, IComparable<ArticleValidityPeriodDTO>, IId, ICloneable
    {
        [System.Text.Json.Serialization.JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
        public DateOnly ValidFrom { get; set; }

        [System.Text.Json.Serialization.JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
        public DateOnly ValidTo { get; set; }
        public Guid? ArticleId { get; set; }

        /// <summary>
        /// Mapster skips this member when mapping into this type, so Article keeps its default
        /// value after adaptation.
        /// </summary>
        [AdaptIgnore(MemberSide.Destination)]
        public ArticleDTO? Article { get; set; }
        /// <summary>
        /// Every weekday defaults to available, so a new period covers all days until flags are
        /// cleared.
        /// </summary>
        public bool AvailableMo { get; set; } = true;
        public bool AvailableTu { get; set; } = true;
        public bool AvailableWe { get; set; } = true;
        public bool AvailableTh { get; set; } = true;
        public bool AvailableFr { get; set; } = true;
        public bool AvailableSa { get; set; } = true;
        public bool AvailableSu { get; set; } = true;
        public bool AnnualRepetition { get; set; }

        /// <summary>
        /// Returns false only when all seven weekday flags are cleared.
        /// </summary>
        public bool HasAvailableWeekdays()
        {
            return AvailableMo || 
                   AvailableTu || 
                   AvailableWe || 
                   AvailableTh || 
                   AvailableFr || 
                   AvailableSa || 
                   AvailableSu;
        }

        /// <summary>
        /// Two instances with the same Id count as equal even if their dates or flags differ.
        /// </summary>
        public bool Equals(ArticleValidityPeriodDTO other)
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
            return this.Equals(obj as ArticleValidityPeriodDTO);
        }

        /// <summary>
        /// Orders by span length, not by start date. A period from day number 100 to 109 spans 9
        /// days, so comparing it with a 4-day span gives a positive result. Spans of equal length
        /// compare as zero.
        /// </summary>
        public int CompareTo(ArticleValidityPeriodDTO? other)
        {
            var length = ValidTo.DayNumber - ValidFrom.DayNumber;
            return length.CompareTo(other.ValidTo.DayNumber - other.ValidFrom.DayNumber);
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same Article instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
