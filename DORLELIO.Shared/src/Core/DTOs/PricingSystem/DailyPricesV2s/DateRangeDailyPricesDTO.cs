/*
 * Holds optional lookup keys, a BedType, a PersonCount, an IsClosed flag, a Year, two package
 * prices and a date-to-price dictionary. Identity comes only from the inherited Id: Equals,
 * GetHashCode and CompareTo all delegate to it, so Prices never affects equality or ordering.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.PricingSystem;
using DORLELIO.Shared.Core.Interfaces;

namespace DORLELIO.Shared.Core.DTOs.PricingSystem.DailyPricesV2s {

    public class DateRangeDailyPricesDTO : EntityDTO, IEquatable<DateRangeDailyPricesDTO>, IComparable<DateRangeDailyPricesDTO>, IId {
        public Guid? ArticleId {
            get;
            set;
        }

        public Guid? RoomCategoryId {
            get;
            set;
        }

        public Guid? RateTemplateId {
            get;
            set;
        }

        public Guid? PackageId {
            get;
            set;
        }

        public Guid? ChildLevelId {
            get;
            set;
        }

        public BedType? BedType {
            get;
            set;
        }

        public int? PersonCount {
            get;
            set;
        }

        public bool IsClosed {
            get;
            set;
        }

        public int Year {
            get;
            set;
        }

        public decimal FirstNightPackagePrice {
            get;
            set;
        }

        public decimal FollowingNightPackagePrice {
            get;
            set;
        }

        /// <summary>
        /// Keyed by DateOnly rather than by named day properties, so only the dates actually added
        /// are present. It has no initializer and is null until assigned.
        /// </summary>
        public Dictionary<DateOnly, decimal> Prices {
            get;
            set;
        }

        public bool Equals(DateRangeDailyPricesDTO other) {

            if (other == null) {
                return false;
            }

            return Id.Equals(other.Id);
        }

        public override int GetHashCode() {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj) {
            return Equals(obj as DateRangeDailyPricesDTO);
        }

        /// <summary>
        /// The other argument must not be null, because other.Id is read directly and would throw
        /// NullReferenceException.
        /// </summary>
        public int CompareTo(DateRangeDailyPricesDTO other) {
            return Id.CompareTo(other.Id);
        }
    }
}
