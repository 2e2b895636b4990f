/*
 * Holds a package's settings, restrictions and items, and derives night prices from those items.
 * GetPackageItems turns either the package's own items or one child level's items into
 * RelevantPackageItem records with a non-null price. GetFirstNightPrice and GetFollowingNightPrice
 * then sum those records by pricing type and interval rhythm and multiply the Per_person part by a
 * person count. LogisArticle picks out the Logisartikel article that the package-level item list
 * skips. Equality and hashing use Id alone, ordering uses Name, and Clone copies every collection
 * so a clone can be edited apart from its source.
 */
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Articles;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.RoomCategories;
using DORLELIO.Shared.Core.DTOs.PricingSystem.RateTemplates;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Enums.MasterDataModule.Articles;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.Packages
{
    public class PackageDTO : EntityDTO, IEquatable<PackageDTO>, IComparable<PackageDTO>, IId, ICloneable
    {
        [Localize("NameId")]
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public string Name { get; set; }

        [Localize("ShortNameId")]
        public string ShortName { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public int Number { get; set; }

        public int? Grouping { get; set; }

        /// <summary>
        /// Nullable so that an unset type is null and fails the Required check.
        /// </summary>
        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public PackageType? PackageType { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public PackageStatus PackageStatus { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public PackageTimePeriod PackageTimePeriod { get; set; }
        public int? StayDayAmount { get; set; } = default(int?);
        public int? MinimumPersonCount { get; set; }
        public int? MaximumPersonCount { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool HasRestrictedArrivalDays { get; set; } = default(bool);

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool HasLimitedValidity { get; set; } = default(bool);

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool HasCategoryRestrictions { get; set; }

        [Required(ErrorMessage = "Feld darf nicht leer sein.")]
        public bool ShowChildrenLevels { get; set; }

        [Localize("ReservationTextId")]
        public string ReservationText { get; set; } = "";

        [Localize("InternalSalesTextId")]
        public string InternalSalesText { get; set; } = "";

        public Guid? PackageGroupId { get; set; }

        [LocalizeChild]
        public PackageGroupDTO PackageGroup { get; set; }
        public string PackageGroup_Display { get; set; } = "";
        public int? NumberOfRooms { get; set; } = default(int?);
        public bool FirstOvernightPackage { get; set; } = default(bool);
        public bool FirstOvernightChildLevelPackage { get; set; }
        public bool IsCopy { get; set; }
        /// <summary>
        /// Clone enumerates every list property without a null check, so each must stay non-null.
        /// </summary>
        public List<PackageArrivalDayRestrictionDTO> ArrivalDayRestrictions { get; set; } = new List<PackageArrivalDayRestrictionDTO>();
        public List<PackageItemDTO> PackageItems { get; set; } = new List<PackageItemDTO>();
        public List<PackageChildLevelDTO> PackageChildLevels { get; set; } = new List<PackageChildLevelDTO>();

        [LocalizeChild]
        [LocalizeNM("RoomCategory")]
        public List<RoomCategoryDTO> RoomCategoryRestrictions { get; set; } = new List<RoomCategoryDTO>();
        public List<PackageValidityPeriodDTO> PackageValidityPeriods { get; set; } = new List<PackageValidityPeriodDTO>();
        public List<FileDTO> Files { get; set; } = new List<FileDTO>();

        [LocalizeChild]
        public List<PackageTraceDTO> PackageTraces { get; set; } = new List<PackageTraceDTO>();
        public bool HasRateRestrictions { get; set; } = default(bool);
        public bool PerMonth { get; set; } = default(bool);

        /// <summary>
        /// Unlike the other lists this has no initializer, so the constructor is what makes it
        /// non-null.
        /// </summary>
        [LocalizeChild]
        [LocalizeNM("RateTemplate")]
        public List<RateTemplateDTO> RateTemplateRestrictions { get; set; }

        public PackageDTO()
        {
            ArrivalDayRestrictions = new List<PackageArrivalDayRestrictionDTO>();
            PackageItems = new List<PackageItemDTO>();
            PackageChildLevels = new List<PackageChildLevelDTO>();
            RoomCategoryRestrictions = new List<RoomCategoryDTO>();
            PackageValidityPeriods = new List<PackageValidityPeriodDTO>();
            Files = new List<FileDTO>();
            PackageTraces = new List<PackageTraceDTO>();
            RateTemplateRestrictions = new List<RateTemplateDTO>();
        }

        #region Methods
        /// <summary>
        /// Without a childLevelId, uses the package's own items and drops those with no Article or
        /// with a Logisartikel article. With one, uses the items of the first child level whose
        /// ChildLevelId matches. Null prices become 0 in both cases. The result is a deferred LINQ
        /// query, so the lists are read again on every enumeration.
        /// </summary>
        public IEnumerable<RelevantPackageItem> GetPackageItems(Guid? childLevelId = null)
        {
            var packageItems = Enumerable.Empty<RelevantPackageItem>();
            if (!childLevelId.HasValue)
            {
                packageItems = PackageItems.Where(x => x.Article != null)
                                           .Where(x => x.Article.Type != ArticleType.Logisartikel)
                                           .Select(x => new RelevantPackageItem(x.IntervalRhythm, x.Price ?? 0, x.PricingType));
            }
            else
            {
                var childLevel = PackageChildLevels.Where(x => x.ChildLevelId == childLevelId).FirstOrDefault();
                // A child level item takes its rhythm and pricing type from the first package item
                // with the same Rank. If there is none, it falls back to IntervalRhythm.Täglich
                // and PricingType 0. Child level items are not filtered by article type.
                packageItems = childLevel?.PackageChildLevelItems.Select(x => 
                new RelevantPackageItem(PackageItems?.Where(y => y.Rank == x.Rank)?.FirstOrDefault()?.IntervalRhythm ?? IntervalRhythm.Täglich, 
                                        x.Price ?? 0, 
                                        PackageItems?.Where(y => y.Rank == x.Rank)?.FirstOrDefault()?.PricingType ?? 0));
                // Reached when no child level matches, because childLevel?. then yields null.
                // Callers get an empty sequence, and so a price of 0.
                packageItems ??= Enumerable.Empty<RelevantPackageItem>();
            }

            return packageItems;
        }

        /// <summary>
        /// Arrival-day, departure-day and one-time items count once. Daily items count twice. Only
        /// Per_person items are multiplied by personCount. Example: Per_room one-time 10, Per_room daily
        /// 20 and Per_person daily 5 for 3 persons give 10 + 40 + 10 * 3 = 80.
        /// </summary>
        public decimal GetFirstNightPrice(Guid? childLevelId = null, int personCount = 1)
        {
            // GetPackageItems never returns null, so the ?. operators below never short-circuit
            // and each Sum over an empty sequence gives 0. Each sum enumerates the deferred query
            // again.
            var packageItems = GetPackageItems(childLevelId);


            var roomPrice = packageItems?.Where(x => x.PricingType == PricingType.Per_room &&
                                             (x.IntervalRhythm == IntervalRhythm.Anreisetag ||
                                              x.IntervalRhythm == IntervalRhythm.Abreisetag ||
                                              x.IntervalRhythm == IntervalRhythm.Einmalig))?
                                .Sum(x => x.Price);

            var totalPrice = packageItems?.Where(x => x.PricingType == PricingType.Per_person &&
                                             (x.IntervalRhythm == IntervalRhythm.Anreisetag ||
                                              x.IntervalRhythm == IntervalRhythm.Abreisetag ||
                                              x.IntervalRhythm == IntervalRhythm.Einmalig))?
                                .Sum(x => x.Price);

            roomPrice += packageItems?.Where(x => x.PricingType == PricingType.Per_room &&
                                             x.IntervalRhythm == IntervalRhythm.Täglich)?
                                .Sum(x => x.Price * 2);
            totalPrice += (packageItems?.Where(x => x.PricingType == PricingType.Per_person &&
                                             x.IntervalRhythm == IntervalRhythm.Täglich)?
                                .Sum(x => x.Price * 2));
            // -1 is treated as one person. Other values are used as given, so 0 drops every Per_person
            // item from the price.
            if (personCount == -1)
            {
                personCount = 1;
            }
            totalPrice *= personCount;

            // + binds tighter than ??, so this reads ((roomPrice ?? 0) + totalPrice) ?? 0. Both
            // sums are non-null here, so the result is roomPrice + totalPrice.
            return (roomPrice ?? 0) + totalPrice ?? 0;
        }

        /// <summary>
        /// Arrival-day, departure-day and daily items count once, and one-time items are left out.
        /// Example: Per_room arrival 10, Per_room daily 20 and Per_person daily 5 for 2 persons give 30
        /// + 5 * 2 = 40.
        /// </summary>
        public decimal GetFollowingNightPrice(Guid? childLevelId = null, int personCount = 1)
        {
            // Uses the same source as GetFirstNightPrice, but one-time (Einmalig) items are
            // skipped and daily items are not doubled. A child level id that matches nothing gives
            // 0.
            var packageItems = GetPackageItems(childLevelId);

            var roomPrice = packageItems?.Where(x => x.PricingType == PricingType.Per_room &&
                                             (x.IntervalRhythm == IntervalRhythm.Anreisetag ||
                                              x.IntervalRhythm == IntervalRhythm.Abreisetag ||
                                              x.IntervalRhythm == IntervalRhythm.Täglich))?
                                .Sum(x => x.Price);

            var totalPrice = packageItems?.Where(x => x.PricingType == PricingType.Per_person &&
                                              (x.IntervalRhythm == IntervalRhythm.Anreisetag ||
                                               x.IntervalRhythm == IntervalRhythm.Abreisetag ||
                                               x.IntervalRhythm == IntervalRhythm.Täglich))?
                                .Sum(x => x.Price);
            // -1 again stands for one person, and 0 leaves only the Per_room sum.
            if (personCount == -1)
            {
                personCount = 1;
            }
            totalPrice *= personCount;

            return (roomPrice ?? 0) + (totalPrice ?? 0);
        }

        /// <summary>
        /// Returns the Article of the first item in list order whose Article has type Logisartikel.
        /// Returns null when there is none or when PackageItems is null.
        /// </summary>
        public ArticleDTO LogisArticle
        {
            get
            {
                return PackageItems?.Where(x => x.Article != null)?.Select(x => x.Article)
                    .Where(x => x.Type == ArticleType.Logisartikel)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Two packages are equal when their Id values are equal, whatever their other properties.
        /// GetHashCode uses the same Id, so the pair stays consistent in sets and dictionaries.
        /// </summary>
        public bool Equals(PackageDTO other)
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

        /// <summary>
        /// Any object that is not a PackageDTO becomes null through as, and so compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as PackageDTO);
        }
        #endregion

        /// <summary>
        /// Orders by Name with string.CompareTo, which is culture-sensitive. Two packages can
        /// therefore compare as 0 without being Equal. Needs other and Name to be non-null.
        /// </summary>
        public int CompareTo(PackageDTO other)
        {
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// MemberwiseClone copies values and references. The following lines give the clone its own
        /// PackageGroup and new lists of cloned elements, so adding to or removing from the clone's
        /// lists leaves this package unchanged.
        /// </summary>
        public object Clone()
        {
            var clone = MemberwiseClone() as PackageDTO;            
            clone.PackageGroup = PackageGroup?.Clone() as PackageGroupDTO;
            clone.ArrivalDayRestrictions = this.ArrivalDayRestrictions.Select(x => x.Clone() as PackageArrivalDayRestrictionDTO).ToList();
            // PackageItemDTO.Clone is a shallow MemberwiseClone, so each cloned item still shares
            // its Article object with the source item.
            clone.PackageItems = this.PackageItems.Select(x => x.Clone() as PackageItemDTO).ToList();
            clone.PackageChildLevels = this.PackageChildLevels.Select(x => x.Clone() as PackageChildLevelDTO).ToList();
            clone.RoomCategoryRestrictions = this.RoomCategoryRestrictions.Select(x => x.Clone() as RoomCategoryDTO).ToList();
            clone.PackageValidityPeriods = this.PackageValidityPeriods.Select(x => x.Clone() as PackageValidityPeriodDTO).ToList();
            clone.Files = this.Files.Select(x => x.Clone() as FileDTO).ToList();
            clone.PackageTraces = this.PackageTraces.Select(x => x.Clone() as PackageTraceDTO).ToList();
            clone.RateTemplateRestrictions = this.RateTemplateRestrictions.Select(x => x.Clone() as RateTemplateDTO).ToList();

            return clone;
        }
    }

    /// <summary>
    /// Price is a plain decimal because GetPackageItems has already turned null prices into 0, and
    /// the night-price sums rely on that. As a positional record it compares by value.
    /// </summary>
    public record RelevantPackageItem(IntervalRhythm IntervalRhythm, decimal Price, PricingType PricingType)
    {
    }
}
