/*
 * Builds a Telerik "Contains" filter on the model column named by item.DbColumn, using the given
 * text. It returns null when that property of T is not a string, so callers must be ready for a
 * null filter.
 */
using DORLELIO.Blazor.Shared.Models;
using Telerik.DataSource;

namespace DORLELIO.Blazor.Shared.Extensions
{
    public static class GridViewItemsExtensions
    {
        public static IFilterDescriptor MapFilterDescription<T>(this GridViewItem item, string value)
        {
            var descriptor = new FilterDescriptor();

            descriptor.Member = item.DbColumn;
            descriptor.Operator = FilterOperator.Contains;

            var property = typeof(T).GetProperty(item.DbColumn);

            descriptor.Value = value;

            // A text "Contains" match only makes sense on string columns, so any other property
            // type gives null instead of a filter.
            if (property.PropertyType != typeof(string))
            {
                descriptor = null;
            }

            return descriptor;
        }
    }
}
