// Stands in for the grid state of Telerik UI for Blazor, which no registry here serves:
// GridState<TItem>, GridColumnState and the state, read and row-click event arguments of
// TelerikGrid, written from their callers.
using Microsoft.AspNetCore.Components;
using Telerik.DataSource;

namespace Telerik.Blazor.Components.Common.Grid.State
{
    /// <summary>Position, width and visibility of one grid column, keyed by its Field.</summary>
    public class GridColumnState
    {
        public string Field { get; set; }

        public int Index { get; set; }

        public string Width { get; set; }

        public bool Visible { get; set; } = true;
    }
}

namespace Telerik.Blazor.Components
{
    using Telerik.Blazor.Components.Common.Grid.State;

    /// <summary>
    /// What a grid shows besides its data: page, sorts, filters, selection and columns. It
    /// serializes with System.Text.Json, so it can be saved and given back through SetStateAsync.
    /// </summary>
    public class GridState<TItem>
    {
        /// <summary>1-based; null opens the first page.</summary>
        public int? Page { get; set; }

        public ICollection<SortDescriptor> SortDescriptors { get; set; } = new List<SortDescriptor>();

        public ICollection<IFilterDescriptor> FilterDescriptors { get; set; } = new List<IFilterDescriptor>();

        public ICollection<TItem> SelectedItems { get; set; } = new List<TItem>();

        public ICollection<GridColumnState> ColumnStates { get; set; } = new List<GridColumnState>();
    }

    /// <summary>The handler may replace GridState; at OnStateInit the grid then takes it.</summary>
    public class GridStateEventArgs<TItem>
    {
        public GridState<TItem> GridState { get; set; }
    }

    /// <summary>
    /// Raised when the grid needs rows; the handler fills Data with the rows of the requested page
    /// and Total with the count of all pages.
    /// </summary>
    public class GridReadEventArgs : EventArgs
    {
        public GridReadEventArgs(DataSourceRequest request)
        {
            Request = request;
        }

        public DataSourceRequest Request { get; set; }

        public System.Collections.IEnumerable Data { get; set; }

        public int Total { get; set; }
    }

    public class GridRowClickEventArgs : EventArgs
    {
        public GridRowClickEventArgs(object item, EventArgs eventArgs)
        {
            Item = item;
            EventArgs = eventArgs;
        }

        public object Item { get; set; }

        /// <summary>The browser event of the click, a MouseEventArgs.</summary>
        public EventArgs EventArgs { get; set; }

        /// <summary>Set by the handler when the grid must render again after the click.</summary>
        public bool ShouldRender { get; set; }
    }
}
