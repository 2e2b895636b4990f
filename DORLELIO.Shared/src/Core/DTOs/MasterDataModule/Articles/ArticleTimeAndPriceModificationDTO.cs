/*
 * One dated price rule for an article. Its Type decides whether ArticleDTO applies it generally,
 * to adults or to a single child level, and FromDate to UntilDate bounds the days it covers.
 * Equality and hashing use Id only, while sorting uses FromDate.
 */
using System.ComponentModel.DataAnnotations;
using Mapster;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ChildLevels;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.Text.Json.Serialization;
using System;
using System.Collections.Generic;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;


public class ArticleTimeAndPriceModificationDTO :
    EntityDTO, IEquatable<ArticleTimeAndPriceModificationDTO>, IComparable<ArticleTimeAndPriceModificationDTO>, ICloneable
{

    [Required] public ArticleTimeAndPriceModificationType Type { get; set; }
    public Guid ArticleId { get; set; }
    /// <summary>
    /// Mapster ignores this back-reference when this DTO is the mapping source, so mapping from it
    /// does not walk back into the parent article.
    /// </summary>
    [AdaptIgnore(MemberSide.Source)]
    public ArticleDTO Article { get; set; }
    /// <summary>
    /// Compared only by ArticleDTO.GetPriceForChild, and only for ChildLevelBased rules.
    /// </summary>
    public Guid? ChildLevelId { get; set; }
    public ChildLevelDTO ChildLevel { get; set; }
    
    /// <summary>
    /// Both System.Text.Json and Newtonsoft.Json get a nullable DateOnly converter, so the date
    /// serializes through either library.
    /// </summary>
    [JsonConverter(typeof(DateOnlyJsonNullableConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonNullableConverter))]
    public DateOnly? FromDate { get; set; }
    
    [JsonConverter(typeof(DateOnlyJsonNullableConverter))]
    [Newtonsoft.Json.JsonConverter(typeof(NewtonsoftDateOnlyJsonNullableConverter))]
    public DateOnly? UntilDate { get; set; }
    /// <summary>
    /// A missing Price resolves to 0 in ArticleDTO's pricing methods through GetValueOrDefault.
    /// </summary>
    public decimal? Price { get; set; }

    
    public bool Equals(ArticleTimeAndPriceModificationDTO other)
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
        return Equals(obj as ArticleTimeAndPriceModificationDTO);
    }

    /// <summary>
    /// A missing FromDate on this instance counts as DateOnly.MinValue. A missing FromDate on other
    /// is boxed to null, which makes this instance compare greater.
    /// </summary>
    public int CompareTo(ArticleTimeAndPriceModificationDTO other)
    {
        return FromDate.GetValueOrDefault().CompareTo(other.FromDate);
    }
    
    /// <summary>
    /// Shallow copy: Article and ChildLevel stay shared with the original.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }
}
