/*
 * Reflection helpers for a PropertyInfo: a setter that reports failure as false, and a lookup of
 * its display text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class PropertyInfoExtensions
    {
        public static bool TrySetValue(this PropertyInfo propertyInfo, object obj, object value)
        {
            // Any exception from SetValue, such as a type mismatch, yields false.
            try
            {
                propertyInfo.SetValue(obj, value);

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static string GetDescription(this PropertyInfo propertyInfo)
        {
            // Only attributes declared on this property are read; without one, Name is returned.
            var _Attribs = propertyInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (_Attribs != null && _Attribs.Count() > 0)
            {
                return ((DescriptionAttribute)_Attribs.ElementAt(0)).Description;
            }
            else
            {
                return propertyInfo.Name;
            }
        }
    }
}
