/*
 * Names an article group, with equality and hash codes based only on Id and sorting by Name.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

public class ArticleGroupDTO : EntityDTO, IEquatable<ArticleGroupDTO>, IComparable<ArticleGroupDTO>
{
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }

    public bool Equals(ArticleGroupDTO other)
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
        return Equals(obj as ArticleGroupDTO);
    }

    /// <summary>
    /// Orders by Name using culture-sensitive string comparison.
    /// </summary>
    public int CompareTo(ArticleGroupDTO other)
    {
        return Name.CompareTo(other.Name);
    }
}
