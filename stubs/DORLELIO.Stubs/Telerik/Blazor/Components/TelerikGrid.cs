// Stands in for TelerikGrid<TItem> of Telerik UI for Blazor, which no registry here serves: a
// plain table with toolbar, sortable headers, row selection and a pager, reading its rows from
// Data or from OnRead and raising OnStateInit, OnStateChanged and the row click events; written
// from its callers.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor.Components.Common.Grid.Column;
using Telerik.Blazor.Components.Common.Grid.State;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace Telerik.Blazor.Components
{
    public class TelerikGrid<TItem> : ComponentBase, IGridColumnHost
    {
        /// <summary>Local rows, which the grid sorts, filters and pages itself. Unused with OnRead.</summary>
        [Parameter] public IEnumerable<TItem> Data { get; set; }

        /// <summary>When set, the grid asks its handler for each page instead of using Data.</summary>
        [Parameter] public EventCallback<GridReadEventArgs> OnRead { get; set; }

        [Parameter] public EventCallback<GridRowClickEventArgs> OnRowClick { get; set; }

        [Parameter] public EventCallback<GridRowClickEventArgs> OnRowDoubleClick { get; set; }

        [Parameter] public EventCallback<GridRowClickEventArgs> OnRowContextMenu { get; set; }

        [Parameter] public EventCallback<GridStateEventArgs<TItem>> OnStateInit { get; set; }

        [Parameter] public EventCallback<GridStateEventArgs<TItem>> OnStateChanged { get; set; }

        [Parameter] public IEnumerable<TItem> SelectedItems { get; set; }

        [Parameter] public EventCallback<IEnumerable<TItem>> SelectedItemsChanged { get; set; }

        [Parameter] public GridSelectionMode SelectionMode { get; set; } = GridSelectionMode.None;

        [Parameter] public GridScrollMode ScrollMode { get; set; } = GridScrollMode.Scrollable;

        /// <summary>
        /// FilterMode is stored but never read, so this stub draws no filter row or filter menu. In
        /// Telerik's grid, FilterRow or FilterMenu adds that filtering UI.
        /// </summary>
        [Parameter] public GridFilterMode FilterMode { get; set; } = GridFilterMode.None;

        [Parameter] public bool Sortable { get; set; }

        [Parameter] public bool Pageable { get; set; }

        [Parameter] public int PageSize { get; set; } = 10;

        [Parameter] public string Height { get; set; }

        [Parameter] public string Width { get; set; }

        [Parameter] public decimal RowHeight { get; set; }

        [Parameter] public string Class { get; set; }

        [Parameter] public RenderFragment GridToolBarTemplate { get; set; }

        [Parameter] public RenderFragment GridColumns { get; set; }

        private readonly List<GridColumnBase> columns = new List<GridColumnBase>();
        private List<SortDescriptor> sorts = new List<SortDescriptor>();
        private List<IFilterDescriptor> filters = new List<IFilterDescriptor>();
        private List<TItem> selected = new List<TItem>();
        private List<object> view = new List<object>();
        private int page = 1;
        private int total;
        private bool initialized;

        private string searchText;

        string IGridColumnHost.SearchText => searchText;

        /// <summary>
        /// Virtual scroll mode is handled as plain paging, with the pager below the table.
        /// Telerik's grid instead loads more rows as the user scrolls.
        /// </summary>
        private bool Paged => Pageable || ScrollMode == GridScrollMode.Virtual;

        #region State

        public GridState<TItem> GetState()
        {
            return new GridState<TItem>
            {
                Page = page,
                SortDescriptors = sorts.ToList(),
                FilterDescriptors = filters.ToList(),
                SelectedItems = selected.ToList(),
                ColumnStates = columns.Select((c, i) => new GridColumnState { Field = c.SortField, Index = i, Width = c.Width, Visible = true }).ToList()
            };
        }

        /// <summary>Takes page, sorts, filters and selection from the state and reads the rows again.</summary>
        public async Task SetStateAsync(GridState<TItem> state)
        {
            ApplyState(state);
            await InvokeAsync(async () =>
            {
                await ReadAsync();
                StateHasChanged();
            });
        }

        /// <summary>
        /// Only page, sorts, filters and selection are applied, and ColumnStates is ignored, so
        /// saved column widths, order and visibility change nothing here. Telerik's SetStateAsync
        /// applies those as well.
        /// </summary>
        private void ApplyState(GridState<TItem> state)
        {
            if (state == null)
            {
                return;
            }
            page = state.Page ?? 1;
            sorts = state.SortDescriptors?.ToList() ?? new List<SortDescriptor>();
            filters = state.FilterDescriptors?.ToList() ?? new List<IFilterDescriptor>();
            selected = state.SelectedItems?.ToList() ?? new List<TItem>();
        }

        private async Task RaiseStateChangedAsync()
        {
            if (OnStateChanged.HasDelegate)
            {
                await OnStateChanged.InvokeAsync(new GridStateEventArgs<TItem> { GridState = GetState() });
            }
        }

        #endregion

        #region Data

        protected override async Task OnInitializedAsync()
        {
            if (OnStateInit.HasDelegate)
            {
                GridStateEventArgs<TItem> args = new GridStateEventArgs<TItem> { GridState = GetState() };
                await OnStateInit.InvokeAsync(args);
                ApplyState(args.GridState);
            }
        }

        /// <summary>
        /// This stub reads Data again after every parameter set, so items changed inside the same
        /// collection appear. Telerik's grid picks such changes up only through a new collection
        /// reference, an ObservableCollection or a Rebind call.
        /// </summary>
        protected override async Task OnParametersSetAsync()
        {
            if (SelectedItems != null)
            {
                selected = SelectedItems.ToList();
            }
            // Local data is read again with each new set of parameters; OnRead only at the start
            // and on Rebind or a change made in the grid.
            if (!initialized || !OnRead.HasDelegate)
            {
                initialized = true;
                await ReadAsync();
            }
        }

        /// <summary>Reads the rows again, e.g. after the data behind OnRead or Data changed.</summary>
        public void Rebind()
        {
            _ = InvokeAsync(async () =>
            {
                await ReadAsync();
                StateHasChanged();
            });
        }

        private DataSourceRequest BuildRequest()
        {
            DataSourceRequest request = new DataSourceRequest
            {
                Page = page,
                PageSize = Paged ? PageSize : 0,
                Sorts = sorts.ToList(),
                Filters = filters.ToList()
            };
            IFilterDescriptor search = SearchFilter();
            if (search != null)
            {
                request.Filters.Add(search);
            }
            return request;
        }

        private IFilterDescriptor SearchFilter()
        {
            if (string.IsNullOrEmpty(searchText))
            {
                return null;
            }
            CompositeFilterDescriptor search = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.Or };
            foreach (string field in columns.Select(c => c.SortField).Where(f => !string.IsNullOrEmpty(f)).Distinct())
            {
                if (MemberType(field) == typeof(string))
                {
                    search.FilterDescriptors.Add(new FilterDescriptor(field, FilterOperator.Contains, searchText));
                }
            }
            return search.FilterDescriptors.Count > 0 ? search : null;
        }

        private static Type MemberType(string path)
        {
            Type type = typeof(TItem);
            foreach (string part in path.Split('.'))
            {
                type = type?.GetProperty(part)?.PropertyType;
            }
            return type;
        }

        private async Task ReadAsync()
        {
            DataSourceRequest request = BuildRequest();
            if (OnRead.HasDelegate)
            {
                GridReadEventArgs args = new GridReadEventArgs(request);
                await OnRead.InvokeAsync(args);
                view = args.Data?.Cast<object>().ToList() ?? new List<object>();
                total = args.Total;
            }
            else
            {
                DataSourceResult result = (Data ?? Enumerable.Empty<TItem>()).ToDataSourceResult(request);
                view = result.Data.Cast<object>().ToList();
                total = result.Total;
            }
        }

        private async Task SortByAsync(string field)
        {
            // Each click on a header goes ascending, descending, then unsorted.
            SortDescriptor current = sorts.FirstOrDefault(s => s.Member == field);
            sorts = new List<SortDescriptor>();
            if (current == null)
            {
                sorts.Add(new SortDescriptor(field, ListSortDirection.Ascending));
            }
            else if (current.SortDirection == ListSortDirection.Ascending)
            {
                sorts.Add(new SortDescriptor(field, ListSortDirection.Descending));
            }
            await ReadAsync();
            await RaiseStateChangedAsync();
        }

        private async Task GoToPageAsync(int newPage)
        {
            page = newPage;
            await ReadAsync();
            await RaiseStateChangedAsync();
        }

        async Task IGridColumnHost.SearchAsync(string text)
        {
            searchText = text;
            page = 1;
            await ReadAsync();
            StateHasChanged();
        }

        #endregion

        #region Selection and rows

        private bool IsSelected(object item)
        {
            return item is TItem row && selected.Contains(row);
        }

        bool IGridColumnHost.IsSelected(object item) => IsSelected(item);

        bool IGridColumnHost.AllSelected => view.Count > 0 && view.All(IsSelected);

        async Task IGridColumnHost.SelectAllAsync(bool select)
        {
            selected = select ? view.OfType<TItem>().ToList() : new List<TItem>();
            await SelectedItemsChanged.InvokeAsync(selected.ToList());
        }

        private async Task RowClickedAsync(object item, MouseEventArgs e)
        {
            // ShouldRender is never read. The callback's receiver is this grid, so Blazor renders
            // the grid again after every row click. Telerik's grid re-renders after OnRowClick
            // only when the handler sets ShouldRender to true.
            GridRowClickEventArgs args = new GridRowClickEventArgs(item, e);
            await OnRowClick.InvokeAsync(args);
            if (SelectionMode == GridSelectionMode.None || item is not TItem row)
            {
                return;
            }
            if (SelectionMode == GridSelectionMode.Single)
            {
                selected = new List<TItem> { row };
            }
            else if (!selected.Remove(row))
            {
                selected.Add(row);
            }
            await SelectedItemsChanged.InvokeAsync(selected.ToList());
        }

        void IGridColumnHost.AddColumn(GridColumnBase column)
        {
            if (!columns.Contains(column))
            {
                columns.Add(column);
                StateHasChanged();
            }
        }

        void IGridColumnHost.RemoveColumn(GridColumnBase column)
        {
            if (columns.Remove(column))
            {
                StateHasChanged();
            }
        }

        #endregion

        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", ("k-grid " + Class).Trim());
            builder.AddAttribute(2, "style", $"{(Height != null ? "height:" + Height + ";" : "")}{(Width != null ? "width:" + Width + ";" : "")}");

            builder.OpenComponent<CascadingValue<IGridColumnHost>>(3);
            builder.AddAttribute(4, "Value", (IGridColumnHost)this);
            builder.AddAttribute(5, "IsFixed", true);
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(inner =>
            {
                if (GridToolBarTemplate != null)
                {
                    inner.OpenElement(7, "div");
                    inner.AddAttribute(8, "class", "k-toolbar k-grid-toolbar");
                    inner.AddContent(9, GridToolBarTemplate);
                    inner.CloseElement();
                }
                inner.AddContent(10, GridColumns);
            }));
            builder.CloseComponent();

            builder.OpenElement(11, "table");
            builder.AddAttribute(12, "class", "k-table k-grid-table");
            builder.OpenElement(13, "thead");
            builder.OpenElement(14, "tr");
            foreach (GridColumnBase column in columns)
            {
                builder.OpenRegion(15);
                RenderHeaderCell(builder, column);
                builder.CloseRegion();
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(16, "tbody");
            if (view.Count == 0)
            {
                builder.OpenElement(17, "tr");
                builder.OpenElement(18, "td");
                builder.AddAttribute(19, "colspan", Math.Max(columns.Count, 1));
                builder.AddContent(20, "No records available.");
                builder.CloseElement();
                builder.CloseElement();
            }
            foreach (object item in view)
            {
                builder.OpenRegion(21);
                RenderItem(builder, item, 0);
                builder.CloseRegion();
            }
            builder.CloseElement();
            builder.CloseElement();

            if (Paged)
            {
                RenderPager(builder);
            }
            builder.CloseElement();
        }

        private void RenderHeaderCell(RenderTreeBuilder builder, GridColumnBase column)
        {
            builder.OpenElement(0, "th");
            if (column.Width != null)
            {
                builder.AddAttribute(1, "style", "width:" + column.Width);
            }
            string field = column.SortField;
            if (Sortable && !string.IsNullOrEmpty(field))
            {
                builder.AddAttribute(2, "class", "k-header k-sortable");
                builder.AddAttribute(3, "onclick", EventCallback.Factory.Create(this, () => SortByAsync(field)));
            }
            column.RenderHeader(builder);
            SortDescriptor sort = sorts.FirstOrDefault(s => s.Member == field);
            if (sort != null)
            {
                builder.OpenElement(4, "span");
                builder.AddAttribute(5, "class", "k-sort-icon");
                builder.AddContent(6, sort.SortDirection == ListSortDirection.Ascending ? " ▲" : " ▼");
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private void RenderItem(RenderTreeBuilder builder, object item, int level)
        {
            if (item is AggregateFunctionsGroup group)
            {
                builder.OpenElement(0, "tr");
                builder.AddAttribute(1, "class", "k-grouping-row");
                builder.OpenElement(2, "td");
                builder.AddAttribute(3, "colspan", Math.Max(columns.Count, 1));
                builder.AddAttribute(4, "style", $"padding-left:{level}em");
                builder.AddContent(5, $"{group.Member}: {group.Key}");
                builder.CloseElement();
                builder.CloseElement();
                foreach (object member in group.Items ?? Array.Empty<object>())
                {
                    builder.OpenRegion(6);
                    RenderItem(builder, member, level + 1);
                    builder.CloseRegion();
                }
                return;
            }

            builder.OpenElement(7, "tr");
            builder.AddAttribute(8, "class", IsSelected(item) ? "k-master-row k-selected" : "k-master-row");
            if (RowHeight > 0)
            {
                builder.AddAttribute(9, "style", $"height:{RowHeight.ToString(System.Globalization.CultureInfo.InvariantCulture)}px");
            }
            builder.AddAttribute(10, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => RowClickedAsync(item, e)));
            builder.AddAttribute(11, "ondblclick", EventCallback.Factory.Create<MouseEventArgs>(this, e => OnRowDoubleClick.InvokeAsync(new GridRowClickEventArgs(item, e))));
            if (OnRowContextMenu.HasDelegate)
            {
                builder.AddAttribute(12, "oncontextmenu", EventCallback.Factory.Create<MouseEventArgs>(this, e => OnRowContextMenu.InvokeAsync(new GridRowClickEventArgs(item, e))));
                builder.AddEventPreventDefaultAttribute(13, "oncontextmenu", true);
            }
            foreach (GridColumnBase column in columns)
            {
                builder.OpenElement(14, "td");
                column.RenderCell(builder, item);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private void RenderPager(RenderTreeBuilder builder)
        {
            // This pager offers only previous and next buttons and a page count. Telerik's pager
            // also lists page number buttons.
            int pages = PageSize > 0 ? Math.Max(1, (total + PageSize - 1) / PageSize) : 1;
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "k-pager");
            builder.OpenElement(32, "button");
            builder.AddAttribute(33, "type", "button");
            builder.AddAttribute(34, "class", "k-pager-prev");
            builder.AddAttribute(35, "disabled", page <= 1);
            builder.AddAttribute(36, "onclick", EventCallback.Factory.Create(this, () => GoToPageAsync(page - 1)));
            builder.AddContent(37, "‹");
            builder.CloseElement();
            builder.OpenElement(38, "span");
            builder.AddAttribute(39, "class", "k-pager-info");
            builder.AddContent(40, $"{page} / {pages} ({total})");
            builder.CloseElement();
            builder.OpenElement(41, "button");
            builder.AddAttribute(42, "type", "button");
            builder.AddAttribute(43, "class", "k-pager-next");
            builder.AddAttribute(44, "disabled", page >= pages);
            builder.AddAttribute(45, "onclick", EventCallback.Factory.Create(this, () => GoToPageAsync(page + 1)));
            builder.AddContent(46, "›");
            builder.CloseElement();
            builder.CloseElement();
        }

        #endregion
    }
}
