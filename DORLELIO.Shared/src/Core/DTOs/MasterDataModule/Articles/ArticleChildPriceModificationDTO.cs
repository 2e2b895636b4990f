/*
 * Holds a child price for an article over a DateOnly validity range, tied to a child level whose
 * Name also serves as DisplayName. Equality and hashing go by Id, while sorting goes by Price, so
 * the two can disagree. Clone is a shallow copy, so the Article and ChildLevel objects stay shared
 * with the original.
 */
using System.Text.Json.Serialization;
using Mapster;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles
{
    public class ArticleChildPriceModificationDTO : EntityDTO, IComparable<ArticleChildPriceModificationDTO>,
        IEquatable<ArticleChildPriceModificationDTO>,
        IId, ICloneable
    {
        /// <summary>
        /// Both date properties carry converters for System.Text.Json and for Newtonsoft.Json, so
        /// either serializer can read and write the DateOnly values.
        /// </summary>
        [JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
        public DateOnly ValidFrom { get; set; }

        [JsonConverter(typeof(DateOnlyJsonConverter))]
        [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonConverter))]
        public DateOnly ValidTo { get; set; }
        
        public decimal? Price { get; set; }

        public Guid? ArticleId { get; set; }

        [AdaptIgnore(MemberSide.Destination)]
        public ArticleDTO Article { get; set; }

        public Guid? ChildLevelId { get; set; }

        [LocalizeChildAttribute]
        public ChildLevelDTO ChildLevel { get; set; }


        /// <summary>
        /// Returns an empty string when ChildLevel or its Name is null.
        /// </summary>
        public string DisplayName { get { return ChildLevel?.Name ?? ""; } }
        public bool IsActive { get; set; }
        /// <summary>
        /// A null Price counts as 0. For example, a null price against 10 compares 0 to 10 and
        /// sorts first. Two entries with equal prices compare as 0 but are not Equal unless their
        /// Ids match.
        /// </summary>
        public int CompareTo(ArticleChildPriceModificationDTO other)
        {
            return Price.GetValueOrDefault().CompareTo(other.Price.GetValueOrDefault());
        }

        public bool Equals(ArticleChildPriceModificationDTO other)
        {
            if (other == null)
                return false;
            return Id.Equals(other.Id);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ArticleChildPriceModificationDTO);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
