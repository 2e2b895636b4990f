/*
 * Carries the link between an article and a room category as a data object that is identified and
 * ordered by its Id alone. Equals, GetHashCode and CompareTo all use Id, so two instances with the
 * same Id count as one in sets and dictionaries. Clone is a shallow copy that shares the Articel
 * and RoomCategory objects with the original.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles
{
    public class ArticleCategoryRestrictionDTO : EntityDTO, IEquatable<ArticleCategoryRestrictionDTO>,
        IComparable<ArticleCategoryRestrictionDTO>,
        IId,
        ICloneable
    {
        public Guid? ArticleId { get; set; }

        /// <summary>
        /// Mapster skips this member when mapping into this type, so Articel is never filled by
        /// mapping and keeps whatever is assigned to it directly.
        /// </summary>
        [AdaptIgnore(MemberSide.Destination)]
        public ArticleDTO Articel { get; set; }

        public Guid? RoomCategoryId { get; set; }

        public RoomCategoryDTO RoomCategory { get; set; }
        
        public bool Equals(ArticleCategoryRestrictionDTO? other)
        {
            return other != null && Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ArticleCategoryRestrictionDTO);
        }

        public int CompareTo(ArticleCategoryRestrictionDTO other)
        {
            return Id.CompareTo(other.Id);
        }

        public object Clone()
        {
            return (ArticleCategoryRestrictionDTO)MemberwiseClone();
        }
    }
}
