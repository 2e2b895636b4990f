/*
 * Turns a lambda such as x => x.Name into the PropertyInfo it reads. It throws ArgumentException
 * when the body is not a member access, the member is not a property, or TSource is neither the
 * property's ReflectedType nor a subclass of it.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace DORLELIO.Shared.Core.Helpers
{
    public static class PropertyInfoHelper
    {
        public static PropertyInfo GetPropertyInfoFromExpression<TSource, TProperty>(
            Expression<Func<TSource, TProperty>> propertyLambda)
        {
            Type type = typeof(TSource);
            MemberExpression member = propertyLambda.Body as MemberExpression;
            // A value-type property in a lambda typed to return object arrives wrapped in a
            // conversion node, so its body is not a MemberExpression and is rejected here.
            if (member == null)
            {
                throw new ArgumentException(string.Format(
                    "Expression '{0}' refers to a method, not a property.",
                    propertyLambda.ToString()));
            }

            PropertyInfo propInfo = member.Member as PropertyInfo;
            if (propInfo == null)
            {
                throw new ArgumentException(string.Format(
                    "Expression '{0}' refers to a field, not a property.",
                    propertyLambda.ToString()));
            }

            // Passes when TSource is the ReflectedType itself or derives from it.
            if (type != propInfo.ReflectedType &&
                !type.IsSubclassOf(propInfo.ReflectedType))
            {
                throw new ArgumentException(string.Format(
                    "Expression '{0}' refers to a property that is not from type {1}.",
                    propertyLambda.ToString(),
                    type));
            }
            return propInfo;
        }
    }
}
