/*
 * Links one article to an event package with a price, a distribution percentage and a billing
 * rhythm.
 */
using System;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.EventmanagerModule.EventPackages;


public class EventPackgeItemDTO : IEquatable<EventPackgeItemDTO>, ICloneable
{
    public Guid EventPackageId { get; set; }
    public Guid ArticleId { get; set; }
    public decimal Price { get; set; }
    public decimal DistributionPercent { get; set; }
    public IntervalRhythm IntervalRhythm { get; set; } = IntervalRhythm.Einmalig;
    [LocalizeChild]
    public EventPackageDTO EventPackage { get; set; }
    [LocalizeChild]
    public ArticleDTO Article { get; set; }

    public bool Equals(EventPackgeItemDTO other)
    {
        if (other == null) return false;
        // Equality uses only the package and article ids, so two entries for the same article with
        // different prices count as equal.
        return EventPackageId == other.EventPackageId && ArticleId == other.ArticleId;
    }

    public object Clone()
    {
        // Shallow copy: the clone shares the EventPackage and Article objects with the original.
        return MemberwiseClone();
    }
}
