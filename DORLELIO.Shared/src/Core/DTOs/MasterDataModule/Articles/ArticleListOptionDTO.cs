/*
 * A named list option referenced from ArticleDTO.ListOptions, equal and hashed by Id and sorted by
 * Name. ArticleDTO.Clone does not copy these, so clones share the same instances.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

public class ArticleListOptionDTO : EntityDTO, IEquatable<ArticleListOptionDTO>, IComparable<ArticleListOptionDTO>
{
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }
    public bool Equals(ArticleListOptionDTO other)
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
        return Equals(obj as ArticleListOptionDTO);
    }

    public int CompareTo(ArticleListOptionDTO other)
    {
        return Name.CompareTo(other.Name);
    }

}
