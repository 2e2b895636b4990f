/*
 * Gets and sets public instance properties by name through reflection. The single-result
 * TryGetProperty reports failure by throwing, and the out overload turns any exception into false
 * with a default value.
 */
using System;
using System.Reflection;

namespace DORLELIO.Shared.Core.Extensions
{
    public static class ObjectExtensions
    {
        public static bool TrySetProperty(this object obj, string propertyName, object value)
        {
            var prop = obj.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);

            // A missing or read-only property returns false, but a value of the wrong type still
            // makes SetValue throw.
            if (prop != null && prop.CanWrite)
            {
                prop.SetValue(obj, value, null);

                return true;
            }

            return false;
        }

        public static T TryGetProperty<T>(this object obj, string propertyName)
        {
            var prop = obj.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);

            if (prop != null && prop.CanRead)
            {
                try
                {
                    // The cast throws InvalidCastException for a mismatched type, and unboxing a
                    // null into a value type T throws NullReferenceException.
                    return (T)prop.GetValue(obj);
                }
                catch (Exception)
                {

                    throw;
                }
            }
            else
            {
                throw new Exception($"Property {propertyName} not found or not readable!");
            }
        }

        public static bool TryGetProperty<T>(this object obj, string propertyName, out T value)
        {
            try
            {
                value = obj.TryGetProperty<T>(propertyName);

                return true;
            }
            catch (Exception)
            {
                value = default;
                
                return false;
            }
        }
    }
}
