/*
 * Reads metadata attached to the values of ReservationSettingIdentifier through reflection. Each
 * extension method finds the enum field whose name matches the value's ToString(), asks that field
 * for one attribute type and returns the attribute's property, or a fixed fallback when the field
 * lacks that attribute. The attribute classes declared here carry the category, the default text,
 * the default flag and the rank; NameAttribute comes from the Legacy namespace. The fallbacks are
 * ReservationSettingCategory.None, an empty string, false and 0.
 */
using System;
using DORLELIO.Shared.Core.Legacy;
using System.Linq;

namespace DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings
{
    public static class ReservationSettingIdentifierExtensions
    {
        public static ReservationSettingCategory GetReservationSettingCategory(this ReservationSettingIdentifier reservationSettingIdentifier)
        {
            // ToString() of a value that matches no declared member gives its number, GetField
            // then returns null, and the chained GetCustomAttributes call throws a
            // NullReferenceException.
            SettingCategoryAttribute attr = reservationSettingIdentifier.GetType()
                .GetField(reservationSettingIdentifier.ToString())
                .GetCustomAttributes(typeof(SettingCategoryAttribute), false)
                .SingleOrDefault() as SettingCategoryAttribute;

            if (attr != null)
            {
                return attr.Category;
            }

            return ReservationSettingCategory.None;
        }
    }

    /// <summary>
    /// Without AttributeUsage, AllowMultiple defaults to false, so a field carries this attribute
    /// at most once and SingleOrDefault in the readers sees zero or one.
    /// </summary>
    public class SettingCategoryAttribute : Attribute
    {
        /// <summary>
        /// The private setter leaves the category fixed once the constructor has set it.
        /// </summary>
        public ReservationSettingCategory Category { get; private set; }
        
        public SettingCategoryAttribute(ReservationSettingCategory category)
        {
            this.Category = category;
        }
    }

    public static class NameExtensions
    {
        public static string GetName(this ReservationSettingIdentifier reservationSettingIdentifier)
        {
            NameAttribute attr = reservationSettingIdentifier.GetType()
                .GetField(reservationSettingIdentifier.ToString())
                .GetCustomAttributes(typeof(NameAttribute), false)
                .SingleOrDefault() as NameAttribute;

            if (attr != null)
            {
                return attr.Name;
            }

            // A setting without [Name] gets an empty display name rather than null.
            return string.Empty;
        }
    }

    public static class DefaultStringValueExtensions
    {
        public static string GetDefaultStringValue(this ReservationSettingIdentifier reservationSettingIdentifier)
        {
            DefaultStringValueAttribute attr = reservationSettingIdentifier.GetType()
                .GetField(reservationSettingIdentifier.ToString())
                .GetCustomAttributes(typeof(DefaultStringValueAttribute), false)
                .SingleOrDefault() as DefaultStringValueAttribute;

            if (attr != null)
            {
                return attr.DefaultStringValue;
            }

            // A missing default text is an empty string, so callers cannot tell it from an
            // explicit [DefaultStringValue("")].
            return string.Empty;
        }
    }

    public static class DefaultBoolExtensions
    {
        public static bool GetDefaultBoolValue(this ReservationSettingIdentifier reservationSettingIdentifier)
        {
            DefaultBoolValueAttribute attr = reservationSettingIdentifier.GetType()
                .GetField(reservationSettingIdentifier.ToString())
                .GetCustomAttributes(typeof(DefaultBoolValueAttribute), false)
                .SingleOrDefault() as DefaultBoolValueAttribute;

            if (attr != null)
            {
                return attr.DefaultBoolValue;
            }

            // A field without [DefaultBoolValue] reads as false, the same as
            // [DefaultBoolValue(false)].
            return false;
        }
    }

    public static class RankExtensions
    {
        public static int GetRank(this ReservationSettingIdentifier reservationSettingIdentifier)
        {
            RankAttribute attr = reservationSettingIdentifier.GetType()
                .GetField(reservationSettingIdentifier.ToString())
                .GetCustomAttributes(typeof(RankAttribute), false)
                .SingleOrDefault() as RankAttribute;

            if (attr != null)
            {
                return attr.Rank;
            }

            // Unranked settings get 0, the same as [Rank(0)], so they sort together with settings
            // explicitly ranked 0.
            return 0;
        }
    }

    public class DefaultStringValueAttribute : Attribute
    {
        public string DefaultStringValue { get; private set; }

        public DefaultStringValueAttribute(string defaultStringValue)
        {
            this.DefaultStringValue = defaultStringValue;
        }
    }

    public class DefaultBoolValueAttribute : Attribute
    {
        public bool DefaultBoolValue { get; private set; }

        public DefaultBoolValueAttribute(bool defaultBoolValue)
        {
            this.DefaultBoolValue = defaultBoolValue;
        }
    }

    /// <summary>
    /// Used as [Rank(n)] on an enum field and read back through GetRank.
    /// </summary>
    public class RankAttribute : Attribute
    {
        public int Rank { get; private set; }

        public RankAttribute(int rank)
        {
            this.Rank = rank;
        }
    }
    
}
