// Stands in for DataSourceRequest, DataSourceResult and AggregateFunctionsGroup of
// Telerik.DataSource (Telerik UI for Blazor), which no registry here serves; written from their
// callers.
using System.Collections;

namespace Telerik.DataSource
{
    /// <summary>
    /// Paging, sorting, filtering and grouping of one data read. Page is 1-based; a PageSize of 0
    /// means no paging. A Skip above 0 takes the place of the offset that Page gives.
    /// </summary>
    public class DataSourceRequest
    {
        public int Page { get; set; } = 1;

        public int PageSize { get; set; }

        public int Skip { get; set; }

        public IList<SortDescriptor> Sorts { get; set; } = new List<SortDescriptor>();

        public IList<IFilterDescriptor> Filters { get; set; } = new List<IFilterDescriptor>();

        public IList<GroupDescriptor> Groups { get; set; } = new List<GroupDescriptor>();

        public IList<AggregateDescriptor> Aggregates { get; set; } = new List<AggregateDescriptor>();

        public bool GroupPaging { get; set; }
    }

    /// <summary>
    /// One page of rows (a List of the element type), or of AggregateFunctionsGroup when the
    /// request groups; Total counts the rows of all pages after filtering.
    /// </summary>
    public class DataSourceResult
    {
        public IEnumerable Data { get; set; }

        public int Total { get; set; }
    }

    /// <summary>
    /// The rows sharing one Key of Member. With HasSubgroups, Items holds the next level's groups.
    /// </summary>
    public class AggregateFunctionsGroup
    {
        public string Member { get; set; }

        public object Key { get; set; }

        public IEnumerable Items { get; set; }

        public bool HasSubgroups { get; set; }

        public int ItemCount { get; set; }
    }
}
