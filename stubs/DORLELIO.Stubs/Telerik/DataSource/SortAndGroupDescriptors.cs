// Stands in for the sort, group and aggregate descriptors of Telerik.DataSource (Telerik UI for
// Blazor), which no registry here serves: ListSortDirection, SortDescriptor, GroupDescriptor and
// AggregateDescriptor, written from their callers.
namespace Telerik.DataSource
{
    public enum ListSortDirection
    {
        Ascending,
        Descending
    }

    public class SortDescriptor
    {
        public SortDescriptor()
        {
        }

        public SortDescriptor(string member, ListSortDirection sortDirection)
        {
            Member = member;
            SortDirection = sortDirection;
        }

        public string Member { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    /// <summary>Groups rows by Member; the groups are ordered by SortDirection.</summary>
    public class GroupDescriptor
    {
        public string Member { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    public class AggregateDescriptor
    {
        public string Member { get; set; }
    }
}
