/*
 * Reads attributes from enum members by reflection, finding each member by the value's ToString
 * name. GetAttribute returns any attribute type, the GetDescription overloads return
 * DescriptionAttribute text, and GetEnumValuesAsList lists an enum's values.
 */
using DORLELIO.Shared.Core.Enums.PricingSystem;
using System.ComponentModel;
using System.Reflection;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class EnumExtensions
    {
        public static TAttribute GetAttribute<TAttribute>(this Enum enumValue) where TAttribute : Attribute
        {
            // Returns null when the member lacks the attribute; an undefined number or combined
            // flags value has no single member name, so GetMember returns nothing and First
            // throws.
            return enumValue.GetType().GetMember(enumValue.ToString()).First().GetCustomAttribute<TAttribute>();
        }

        /// <summary>
        /// Non-extension form taking any value; without a matching member or description it returns
        /// the value's ToString text.
        /// </summary>
        public static string GetDescription<TAttribute>(TAttribute genericEnum)
        {
            var memberInfo = genericEnum.GetType().GetMember(genericEnum.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                var _Attribs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (_Attribs != null && _Attribs.Count() > 0)
                {
                    return ((DescriptionAttribute)_Attribs.ElementAt(0)).Description;
                }
            }
            return genericEnum.ToString();
        }

        public static string GetDescription(this Enum genericEnum)
        {
            var memberInfo = genericEnum.GetType().GetMember(genericEnum.ToString());
            if (memberInfo != null && memberInfo.Length > 0)
            {
                var _Attribs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (_Attribs != null && _Attribs.Count() > 0)
                {
                    return ((DescriptionAttribute)_Attribs.ElementAt(0)).Description;
                }
            }
            return genericEnum.ToString();
        }

        public static List<TEnum> GetEnumValuesAsList<TEnum>() where TEnum : Enum
        {
            var toReturn = new List<TEnum>();
            // Enum.GetValues returns the values sorted by underlying value, including aliases that
            // share one.
            toReturn.AddRange((TEnum[])Enum.GetValues(typeof(TEnum)));

            return toReturn;
        }
    }
}
