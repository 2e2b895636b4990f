/*
 * Describes a trace entry attached to an article: a named note scheduled relative to a TraceTime
 * point by a day offset and a time, and addressed to a list of hotel department Ids. Equality and
 * hashing use Id only, sorting uses Name, and Clone is shallow.
 */
using Mapster;
using MediatR;
using DORLELIO.Shared.Core.Converter;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.ScheduleModule.Appointments;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.Text.Json.Serialization;


namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

/// <summary>
/// Verlauf Hinterlegung
/// </summary>
public class ArticleTraceDTO : EntityDTO, IEquatable<ArticleTraceDTO>,  IComparable<ArticleTraceDTO>, ICloneable
{
    public Guid?  ArticleId { get; set; }
    /// <summary>
    /// Mapster ignores this back-reference when this DTO is the mapping source, so mapping does not
    /// follow it into ArticleDTO.
    /// </summary>
    [AdaptIgnore(MemberSide.Source)]
    public ArticleDTO Article { get; set; }
    
    [LocalizeAttribute("NameId")]
    public string Name { get; set; }
    /// <summary>
    /// New traces default to the arrival day until another point is chosen.
    /// </summary>
    public TraceTime PointOfTime { get; set; } = TraceTime.OnArrivalDay;
    /// <summary>
    /// Nummer an Tagen bspw: +3 -4 
    /// </summary>
    public int? Days { get; set; }
    public DateTime? Time { get; set; }
    [LocalizeAttribute("DescriptionId")]
    public string Description { get; set; }
    /// <summary>
    /// Holds department Ids only, and Clone shares this same list between the original and the
    /// copy.
    /// </summary>
    public List<Guid> HotelDepartments { get; set; }
    public bool Delete { get; set; } = false;
    
    public bool Equals(ArticleTraceDTO other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as ArticleTraceDTO);
    }

    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    /// <summary>
    /// Orders by Name using culture-sensitive string comparison.
    /// </summary>
    public int CompareTo(ArticleTraceDTO other)
    {
        return Name.CompareTo(other.Name);
    }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
