/*
 * Describes an image attached to an article: its URL, its ImageType, a Scale flag, and the IsNew,
 * Delete and Copy flags grouped as backend properties. Instances are equal by Id and sort by Name.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

public class ArticleImageDTO : EntityDTO, IEquatable<ArticleImageDTO>, IComparable<ArticleImageDTO>, ICloneable
{
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }
    public string ImageUrl { get; set; }
    public Guid? ArticleId { get; set; }
    /// <summary>
    /// Mapster skips this back-reference when this DTO is the mapping source, so mapping does not
    /// follow the link back into ArticleDTO.
    /// </summary>
    [AdaptIgnore(MemberSide.Source)]
    public ArticleDTO Article { get; set; }
    public ImageType Type { get; set; }
    public bool Scale { get; set; }
    #region BackendProperties

    public bool IsNew { get; set; }
    public bool Delete { get; set; }
    public bool Copy { get; set; }
    
    #endregion
    
    public bool Equals(ArticleImageDTO other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as ArticleImageDTO);
    }

    public int CompareTo(ArticleImageDTO other)
    {
        return Name.CompareTo(other.Name);
    }

    /// <summary>
    /// Shallow copy: the clone shares the Article reference with the original.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }
}
