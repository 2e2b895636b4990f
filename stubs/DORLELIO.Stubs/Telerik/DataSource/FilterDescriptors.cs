// Stands in for the filter descriptors of Telerik.DataSource (Telerik UI for Blazor), which no
// registry here serves: FilterOperator, FilterCompositionLogicalOperator, IFilterDescriptor,
// FilterDescriptor and CompositeFilterDescriptor, written from their callers.
using System.Text.Json.Serialization;

namespace Telerik.DataSource
{
    public enum FilterOperator
    {
        IsLessThan,
        IsLessThanOrEqualTo,
        IsEqualTo,
        IsNotEqualTo,
        IsGreaterThanOrEqualTo,
        IsGreaterThan,
        StartsWith,
        EndsWith,
        Contains,
        IsContainedIn,
        DoesNotContain,
        IsNull,
        IsNotNull,
        IsEmpty,
        IsNotEmpty,
        IsNullOrEmpty,
        IsNotNullOrEmpty
    }

    public enum FilterCompositionLogicalOperator
    {
        And,
        Or
    }

    /// <summary>
    /// A filter on one member or a composition of filters. The JSON discriminator lets a saved
    /// grid state or a posted request carry both kinds through System.Text.Json.
    /// </summary>
    [JsonPolymorphic]
    [JsonDerivedType(typeof(FilterDescriptor), "filter")]
    [JsonDerivedType(typeof(CompositeFilterDescriptor), "composite")]
    public interface IFilterDescriptor
    {
    }

    public class FilterDescriptor : IFilterDescriptor
    {
        public FilterDescriptor()
        {
        }

        public FilterDescriptor(string member, FilterOperator filterOperator, object filterValue)
        {
            Member = member;
            Operator = filterOperator;
            Value = filterValue;
        }

        /// <summary>Property name, or a dotted path such as "Address.City".</summary>
        public string Member { get; set; }

        public FilterOperator Operator { get; set; }

        public object Value { get; set; }
    }

    public class CompositeFilterDescriptor : IFilterDescriptor
    {
        public FilterCompositionLogicalOperator LogicalOperator { get; set; }

        public IList<IFilterDescriptor> FilterDescriptors { get; set; } = new List<IFilterDescriptor>();
    }
}
