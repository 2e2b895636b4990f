/*
 * Holds an article's master data and its dated price rules, and works out which price applies on a
 * given date. Equality and hashing use only Id, so two instances with the same Id but different
 * fields count as equal, while sorting uses Name. Clone first copies the object shallowly and then
 * swaps the nested lists it handles for lists of cloned items. The pricing methods all read
 * ArticleTimeAndPriceModifications, first replacing a null list with an empty one on the instance
 * itself. When no modification matches, they fall back to a RegularArticlePrice built from the
 * base Price.
 */
using Mapster;
using DORLELIO.Shared.Core.DTOs.AccountingModule.InvoiceGroups;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ProductGroups;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.TaxRates;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;
using Telerik.DataSource;

namespace DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;

public class ArticleDTO : EntityDTO, IEquatable<ArticleDTO>, IComparable<ArticleDTO>, ICloneable
{
    /// <summary>
    /// Auto generated Number of Articles
    /// </summary>
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public int? Number { get; set; }
    [LocalizeAttribute("NameId")]
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string Name { get; set; } = "";
    public Guid? ArticleGroupId { get; set; }

    [LocalizeChild]
    public ArticleGroupDTO ArticleGroup { get; set; }
    public string Identifier { get; set; }
    public Guid? InvoiceGroupId { get; set; }

    [LocalizeChild]
    public InvoiceGroupDTO InvoiceGroup { get; set; }
    public ArticleType? Type { get; set; }
    public ArticleStatus Status { get; set; }

    [LocalizeAttribute("ReservationTextId")]
    public string ReservationText { get; set; }

    [LocalizeAttribute("InternalSalesTextId")]
    public string InternalSalesText { get; set; }
    public Guid? ProductGroupId { get; set; }

    [LocalizeChild]
    public ProductGroupDTO ProductGroup { get; set; }

    [Required(ErrorMessage = "Wählen Sie einen Steuersatz aus.")]
    public Guid? TaxRateId { get; set; }
    
    [LocalizeChild]
    public TaxRateDTO TaxRate { get; set; }

    [StringLength(50)]
    public string AccountNumber { get; set; }

    [StringLength(50)]
    public string CostCentre { get; set; }

    /// <summary>
    /// Starts as an empty list, and Clone reads it without a null check, so it must not be set to
    /// null.
    /// </summary>
    public List<FileDTO> Files { get; set; } = new();
    public decimal Price { get; set; }
    public bool AllowFastBooking { get; set; }
    public bool NotDiscountable { get; set; }
    public Core.Enums.PricingSystem.IntervalRhythm BookingOption { get; set; }
    public FastBookingInterval? FastBookingInterval { get; set; } = null;
    public bool IsCopy { get; set; } = false;
    public bool HasLimitedValidity { get; set; } = false;
    public bool IsSeeded { get; set; } = false;
    public bool IsDeleted { get; set; } = false;


    [LocalizeChild]
    public List<ArticleChildPriceModificationDTO> ArticleChildPriceModifications { get; set; }
    public List<ArticleValidityPeriodDTO> ArticleValidityPeriods { get; set; }
    public List<ArticleCategoryRestrictionDTO> ArticleCategoryRestrictions { get; set; }
    public List<ArticleTimeAndPriceModificationDTO> ArticleTimeAndPriceModifications { get; set; }
    [LocalizeChild]
    public List<ArticleTraceDTO> ArticleTraces { get; set; }
    public List<ArticleListOptionDTO> ListOptions { get; set; }

    /// <summary>
    /// Compares only Id, and a null argument is never equal.
    /// </summary>
    public bool Equals(ArticleDTO other)
    {
        if (other == null)
        {
            return false;
        }

        return Id.Equals(other.Id);
    }


    /// <summary>
    /// Based on Id alone so that it agrees with Equals when instances are used in sets or as
    /// dictionary keys.
    /// </summary>
    public override int GetHashCode()
    {
        return Id.GetHashCode();
    }

    public override bool Equals(object obj)
    {
        return Equals(obj as ArticleDTO);
    }

    /// <summary>
    /// Orders by Name using culture-sensitive string comparison, and any instance sorts after null.
    /// </summary>
    public int CompareTo(ArticleDTO other)
    {
        if (other != null)
        {
            return Name.CompareTo(other.Name);
        }

        return 1;
    }

    public object Clone()
    {
        // MemberwiseClone copies every field, so reference members stay shared until they are
        // replaced below. ArticleGroup, InvoiceGroup, ProductGroup, ArticleCategoryRestrictions
        // and ListOptions are never replaced and remain shared with the original.
        var clone = (ArticleDTO)MemberwiseClone();

        clone.Files = Files
            .Select(x => (FileDTO)x.Clone())
            .ToList();

        // Null lists are left null on the clone, and only non-null lists get cloned items.
        if (ArticleChildPriceModifications != null)
        {
            clone.ArticleChildPriceModifications = ArticleChildPriceModifications
                .Select(x => (ArticleChildPriceModificationDTO)x.Clone())
                .ToList();
        }
        if (ArticleValidityPeriods != null)
        {
            clone.ArticleValidityPeriods = ArticleValidityPeriods
                .Select(x => (ArticleValidityPeriodDTO)x.Clone())
                .ToList();
        }
        if (ArticleTimeAndPriceModifications != null)
        {
            clone.ArticleTimeAndPriceModifications = ArticleTimeAndPriceModifications
                .Select(x => (ArticleTimeAndPriceModificationDTO)x.Clone())
                .ToList();
        }
        if (ArticleTraces != null)
        {
            clone.ArticleTraces = ArticleTraces
               .Select(x => (ArticleTraceDTO)x.Clone())
               .ToList();
        }
        // TaxRate gets its own copy, unlike the other navigation objects.
        if (TaxRate != null)
        {
            clone.TaxRate = (TaxRateDTO)TaxRate.Clone();
        }
        return clone;
    }


    /// <summary>
    /// True when more than one modification of any Type falls in the from–to range. A modification
    /// without FromDate or UntilDate counts as open on that side, because the selectors substitute
    /// DateOnly.MinValue and DateOnly.MaxValue.
    /// </summary>
    public bool MultiplePriceModificationsAreExistingInDateRange(DateOnly from, DateOnly to)
    {
        // Assigns to the property, so merely asking this question replaces a null list on the DTO
        // with an empty one.
        ArticleTimeAndPriceModifications ??= new List<ArticleTimeAndPriceModificationDTO>();
        return ArticleTimeAndPriceModifications.GetEntitiesInDateRangeIncludeUntil(
            x => x.FromDate.GetValueOrDefault(DateOnly.MinValue),
            x => x.UntilDate.GetValueOrDefault(DateOnly.MaxValue),
            from,
            to
        ).Count() > 1;
    }
    
    
    /// <summary>
    /// Picks the lowest-priced modification of any Type in the range, ignoring adult and child
    /// rules. For example, modifications priced 80 and 65 that both overlap the range give an
    /// ArticlePrice of 65. With none in range it returns the base Price.
    /// </summary>
    public ArticlePrice SmallestPriceInDateRange(DateOnly from, DateOnly to)
    {
        ArticleTimeAndPriceModifications ??= new List<ArticleTimeAndPriceModificationDTO>();
        var relevantPrices = ArticleTimeAndPriceModifications.GetEntitiesInDateRangeIncludeUntil(
            x => x.FromDate.GetValueOrDefault(DateOnly.MinValue),
            x => x.UntilDate.GetValueOrDefault(DateOnly.MaxValue),
            from,
            to
        );

        if (!relevantPrices.Any())
        {
            return new RegularArticlePrice(Id, Price);
        }

        // OrderBy on decimal? puts entries without a Price first, so such an entry is picked and
        // yields 0 through GetValueOrDefault.
        var smallestPrice = relevantPrices
            .OrderBy(x => x.Price)
            .First();

        return new ArticlePrice(Id, smallestPrice.Price.GetValueOrDefault());
    }
    
    /// <summary>
    /// Looks first for an AdultBased modification covering referenceDate, then for a General one,
    /// then falls back to the base Price. Within each Type the first match in list order wins, not
    /// the cheapest.
    /// </summary>
    public ArticlePrice GetPriceForAdult(DateOnly referenceDate)
    {
        ArticleTimeAndPriceModifications ??= new List<ArticleTimeAndPriceModificationDTO>();

        // Lifted comparisons on DateOnly? are false when either side is null. So, unlike the range
        // methods above, a modification missing FromDate or UntilDate never matches here.
        var modificationByAdultAge = ArticleTimeAndPriceModifications.FirstOrDefault(x =>
            x.Type == ArticleTimeAndPriceModificationType.AdultBased &&
            x.FromDate <= referenceDate && referenceDate <= x.UntilDate
        );
        
        if (modificationByAdultAge != null)
        {
            return new ArticlePrice(Id, modificationByAdultAge.Price.GetValueOrDefault());
        }
        
        var generalPriceModification = ArticleTimeAndPriceModifications.FirstOrDefault(x =>
            x.Type == ArticleTimeAndPriceModificationType.General &&
            x.FromDate <= referenceDate && referenceDate <= x.UntilDate
        );
        
        if (generalPriceModification == null)
        {
            return new RegularArticlePrice(Id, Price);
        }

        return new ArticlePrice(Id, generalPriceModification.Price.GetValueOrDefault());
    }
    
    /// <summary>
    /// Follows the same order as GetPriceForAdult, with ChildLevelBased rules restricted to the
    /// given child level in place of AdultBased.
    /// </summary>
    public ArticlePrice GetPriceForChild(DateOnly referenceDate, Guid? childLevelId)
    {
        ArticleTimeAndPriceModifications ??= new List<ArticleTimeAndPriceModificationDTO>();

        // Nullable equality makes a null childLevelId match only modifications whose ChildLevelId
        // is also null.
        var modificationByChildAge = ArticleTimeAndPriceModifications.FirstOrDefault(x =>
            x.Type == ArticleTimeAndPriceModificationType.ChildLevelBased &&
            x.ChildLevelId == childLevelId &&
            x.FromDate <= referenceDate && referenceDate <= x.UntilDate
        );
        
        if (modificationByChildAge != null)
        {
            return new ArticlePrice(Id, modificationByChildAge.Price.GetValueOrDefault());
        }
        
        var generalPriceModification = ArticleTimeAndPriceModifications.FirstOrDefault(x =>
            x.Type == ArticleTimeAndPriceModificationType.General &&
            x.FromDate <= referenceDate && referenceDate <= x.UntilDate
        );
        
        if (generalPriceModification == null)
        {
            return new RegularArticlePrice(Id, Price);
        }
        
        return new ArticlePrice(Id, generalPriceModification.Price.GetValueOrDefault());
    }
    
    /// <summary>
    /// Ignores Type: the first modification of any kind whose dates cover referenceDate supplies
    /// the price. Otherwise the base Price is returned as a RegularArticlePrice.
    /// </summary>
    public ArticlePrice GetPriceForRoom(DateOnly referenceDate)
    {
        ArticleTimeAndPriceModifications ??= new List<ArticleTimeAndPriceModificationDTO>();

        var modificationByChildAge = ArticleTimeAndPriceModifications.FirstOrDefault(x =>
            x.FromDate <= referenceDate && referenceDate <= x.UntilDate
        );
        
        if (modificationByChildAge == null)
        {
            return new RegularArticlePrice(Id, Price);
        }
        
        return new ArticlePrice(Id, modificationByChildAge.Price.GetValueOrDefault());
    }
}
