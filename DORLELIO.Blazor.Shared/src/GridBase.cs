/*
 * Shows a Telerik grid of DTOs that it loads from an injected page service. The full list is kept
 * in Items and a name-filtered view in FilteredItems, and OnRead pages that view for the grid,
 * re-sorting string columns in natural order. Initialisation runs in a fixed order: it loads the
 * data, subscribes to the service's list-changed event, sizes the grid from the client dimensions,
 * then restores the saved grid state. Grid state is saved to session settings under
 * PageIdentifier, or under the page service's type name when that is empty. Row clicks and
 * context-menu actions keep SelectedItem and SelectedRow in step and raise the parent's callbacks,
 * with delete going through a yes/no prompt.
 */
using BlazorContextMenu;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using DORLELIO.Blazor.Services.Settings.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Bases;
using DORLELIO.Blazor.Shared.Helpers;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.Models;
using Galbelix.Blazor.Interfaces;
using Galbelix.Blazor.Models;
using System.Reflection;
using System.Text.Json;
using Telerik.Blazor.Components;
using Telerik.DataSource;
using Telerik.DataSource.Extensions;

namespace DORLELIO.Blazor.Shared
{
    /// <summary>
    /// The new() constraint lets the class create an empty TDTO, both as the default selection and
    /// as the reset value after a delete.
    /// </summary>
    public abstract class GridBase<TDTO, TPageService> : DetailsComponentBase where TDTO : class, IId, new() where TPageService : IPageServiceBase<TDTO>
    {
        #region Parameters

        /// <summary>
        /// Starts as an empty TDTO rather than null, so the null checks in the context handlers
        /// only trigger when a parent binds null or a row item is not a TDTO.
        /// </summary>
        [Parameter] public TDTO SelectedItem { get; set; } = new TDTO();
        [Parameter] public EventCallback<TDTO> OnCopy { get; set; }
        [Parameter] public EventCallback<TDTO> OnSelect { get; set; }
        [Parameter] public EventCallback<TDTO> OnMark { get; set; }
        [Parameter] public EventCallback<TDTO> SelectedItemChanged { get; set; }

        #endregion Parameters

        #region Injections

        [Inject] public IBlazorContextMenuService BlazorContextMenuService { get; set; } = null!;
        [Inject] public IDialogService DialogService { get; set; } = null!;
        [Inject] public IJSService JsService { get; set; } = null!;
        [Inject] public IInternalNavigationManager NavigationManager { get; set; } = null!;
        [Inject] public ILogger<GridBase<TDTO, TPageService>> Logger { get; set; } = null!;

        [Inject] public TPageService PageService { get; set; } = default!;
        [Inject] public ISettingsDataService SettingsDataService { get; set; } = null!;

        #endregion Injections

        #region Dependent Properties

        /// <summary>
        /// Unfiltered rows, assigned by GetData. DeleteItem removes rows from this list, and
        /// OnTextChange filters from it.
        /// </summary>
        public List<TDTO> Items { get; set; } = null!;
        /// <summary>
        /// The rows OnRead actually pages. When the search text is empty it is the same list
        /// instance as Items, otherwise it is a new list.
        /// </summary>
        public List<TDTO> FilteredItems { get; set; } = new List<TDTO>();
        /// <summary>
        /// A one-element list that mirrors SelectedItem for grid selection binding. It is emptied
        /// after a delete.
        /// </summary>
        public IEnumerable<TDTO> SelectedRow { get; set; } = Enumerable.Empty<TDTO>();
        public TelerikGrid<TDTO> GridRef { get; set; } = null!;

        #endregion
        #region Abstract Properties

        // Here we can define our custom columns when using column virtualization
        public abstract List<GridViewItem> AvailableColumns { get; set; }
        public abstract bool LoadReferences { get; set; }

        #endregion
        #region Override Properties

        public readonly bool ColumnVirtualization;
        public readonly EditContext VoidContext = new EditContext(new object());

        /// <summary>
        /// Storage key for the grid state. When it is empty, every grid using the same TPageService
        /// shares one saved state under the service type's name.
        /// </summary>
        public virtual string PageIdentifier { get; set; } = null!;
        public virtual bool ShowLoader { get; set; } = true;
        public virtual string TitleDelete { get; set; } = "Datensatz löschen";
        public virtual string MessageDelete { get; set; } = "Möchten Sie diesen Datensatz wirklich löschen?";
        /// <summary>
        /// Used only as the page size of the single on-demand request in GetData.
        /// </summary>
        public virtual int PageSize { get; set; } = 20;

        #endregion
        #region Fields

        public string GridHeight = "100%";
        public string GridWidth = "100%";
        /// <summary>
        /// Set once during initialisation from GridHelpers, based on the client dimensions.
        /// </summary>
        public int GridRowHeight;

        #endregion
        #region Tasks

        Task dataLoaderHandel = null!;

        #endregion Tasks

        #region Events

        /// <summary>
        /// Action when search grid was initialized.
        /// </summary>
        protected override async Task OnInitializedAsync() {
            try {
                ShowLoader = true;

                // The continuation clears the loader flag once GetData completes, whether or not
                // it faulted.
                dataLoaderHandel = GetData();
                await dataLoaderHandel.ContinueWith(x => {
                    ShowLoader = false;
                });

                // Subscribed only after the first load. From then on every list change reloads the
                // data, and Dispose removes the handler.
                PageService.OnListChanged += HandleListChanged;

                // Grid Height
                Dimension dimension = await JsService.GetClientDimension();
                // The row count passed in comes from the data just loaded, or 0 if FilteredItems
                // is null.
                GridDimensions gridDimensions = GridHelpers.GetGridDimensions(dimension, FilteredItems?.Count ?? 0);
                GridWidth = gridDimensions.GridWidth;
                GridRowHeight = gridDimensions.GridRowHeight;
                // Rebinding re-runs OnRead so the loaded rows are shown.
                GridRef?.Rebind();

                // Passing null args means the restored state is applied only through
                // GridRef.SetStateAsync.
                await OnGridInitialized(null!);
            }
            catch (Exception e) {
                Logger.LogError(e, "OnInitializedAsync()");
            }
        }

        /// <summary>
        /// Declared async void because it is an event handler. GetData catches its own exceptions,
        /// so nothing escapes here.
        /// </summary>
        private async void HandleListChanged(object? sender, EventArgs args) {
            await GetData();
        }

        /// <summary>
        /// Page, selection and filters are cleared before serialising, so the saved state keeps the
        /// rest, such as sort descriptors, and restores to the first page with no selection or
        /// filter.
        /// </summary>
        public virtual async Task OnGridStateChanged(GridStateEventArgs<TDTO> args) {
            if (args is not null) {
                // Reset some values
                args.GridState.Page = null;
                args.GridState.SelectedItems = new List<TDTO>();
                args.GridState.FilterDescriptors = new List<IFilterDescriptor>();

                // The whole state is stored as one JSON string in a single "GridState" setting.
                List<SettingDTO> settings = new List<SettingDTO> { new SettingDTO {
                        Category = "GridState",
                        Value = JsonSerializer.Serialize(args.GridState)
                    } };
                if (!string.IsNullOrEmpty(PageIdentifier))
                    await SettingsDataService.SaveCategoryInSession("GridState", PageIdentifier, settings);
                else
                    await SettingsDataService.SaveCategoryInSession("GridState", typeof(TPageService).Name, settings);
            }
        }

        public virtual async Task OnGridInitialized(GridStateEventArgs<TDTO> args) {
            try {
                IEnumerable<SettingDTO> stateSetting;
                if (!string.IsNullOrEmpty(PageIdentifier))
                    stateSetting = await SettingsDataService.ReadAsync("GridState", PageIdentifier);
                else
                    stateSetting = await SettingsDataService.ReadAsync("GridState", typeof(TPageService).Name);

                // When no setting exists, "{}" deserialises to an empty state object rather than
                // null, so the branch below still applies it.
                string gridState = stateSetting?.FirstOrDefault()?.Value ?? "{}";
                GridState<TDTO>? state = JsonSerializer.Deserialize<GridState<TDTO>?>(gridState, new JsonSerializerOptions {
                    PropertyNameCaseInsensitive = true
                });
                if (state != null) {
                    // Grid State Dependencies fix
                    if (state.SelectedItems != null) state.SelectedItems = new List<TDTO>();
                    // Filters are rebuilt because enum filter values come back from JSON as
                    // JsonElement and need converting to numbers.
                    if (state.FilterDescriptors != null) {
                        IList<IFilterDescriptor> transformed = new List<IFilterDescriptor>();
                        foreach (IFilterDescriptor? filter in state.FilterDescriptors) {
                            transformed.Add(Transform<TDTO>(filter));
                        }
                        state.FilterDescriptors = transformed;
                    }
                    // Set Grid State
                    if (args != null) args.GridState = state;
                    // This call is not awaited, so StateHasChanged can run before the state is
                    // fully applied.
                    GridRef?.SetStateAsync(state);
                }

                StateHasChanged();
            }
            catch (Exception e) {
                Logger.LogError(e, nameof(OnGridInitialized));
            }
        }

        /// <summary>
        /// Composite filters are copied with their logical operator and their children transformed
        /// recursively. A simple filter on an enum property of T gets its value converted to an
        /// int, so JsonElement 3 becomes FilterDescriptor(member, operator, 3). Null values,
        /// non-enum or unknown members and other descriptor types are returned unchanged.
        /// </summary>
        public IFilterDescriptor Transform<T>(IFilterDescriptor filter) {
            IFilterDescriptor result = filter;
            if (filter is CompositeFilterDescriptor) {
                CompositeFilterDescriptor cdf = (CompositeFilterDescriptor)filter;

                var res = new CompositeFilterDescriptor() {
                    LogicalOperator = cdf.LogicalOperator,
                    
                };
                foreach (var item in cdf.FilterDescriptors) {
                    res.FilterDescriptors.Add(Transform<T>(item));
                }
                result = res;
            }
            if (filter is FilterDescriptor) {
                FilterDescriptor fd = (FilterDescriptor)filter;
                // The lookup is by exact member name on T. A dotted path or a mismatched case
                // finds no property and leaves the filter unchanged.
                PropertyInfo? info = typeof(T).GetProperty(fd.Member);
                if (info?.PropertyType.IsEnum ?? false) {
                    if (fd.Value == null) {
                        result = fd;
                        return result;

                    }
                    // GetInt16 throws for non-numbers or values outside the short range. The
                    // exception reaches OnGridInitialized's catch block, and the state is then not
                    // applied.
                    int value = fd.Value is JsonElement json ? json.GetInt16() : Convert.ToInt16(fd.Value);
                    result = new FilterDescriptor(fd.Member, fd.Operator, value);
                }
                else {
                    result = fd;
                }
            }
            return result;
        }

        /// <summary>
        /// Replacing the column list and rebinding makes the grid redraw with the new columns.
        /// </summary>
        public void ColumnsChanged(List<GridViewItem> availableColumns) {
            AvailableColumns = availableColumns;
            GridRef?.Rebind();
        }

        /// <summary>
        /// Get data from backend services
        /// </summary>
        public virtual async Task GetData() {
            Logging.Log("GetData()");
            try {
                // Loadable-on-demand services are asked only for page 1 of PageSize rows, so
                // Items, the search and OnRead's paging then cover just those rows.
                if (PageService is IOnDemandLoadable<TDTO> onDemandLoadable) {
                    DataSourceRequestEnvelope request = new DataSourceRequestEnvelope { Page = 1, PageSize = PageSize };
                    ViewDataEnvelopeDTO<TDTO> result = await onDemandLoadable.GetOnDemandAsync(request, LoadReferences) ?? new ViewDataEnvelopeDTO<TDTO>();
                    Items = result.CurrentPageData ?? new List<TDTO>();
                }
                else {
                    Items = await PageService.GetAsync(loadReferences: LoadReferences) ?? new List<TDTO>();
                }
                // Resets FilteredItems to Items and rebinds, which drops any active search text
                // after every reload.
                OnTextChange("");
            }
            catch (Exception e) { Logger.LogError(e, "GetData()"); }
        }

        #endregion
        #region Grid Events

        /// <summary>
        /// Selects item and calls event handler (OnSelect).
        /// </summary>
        /// <param name="args"></param>
        public async Task OnRowDblClick(GridRowClickEventArgs args) {
            try {
                // The direct cast throws for a non-TDTO item, and the exception is logged below.
                TDTO item = (TDTO)args.Item;
                if (OnSelect.HasDelegate) {
                    await OnSelect.InvokeAsync(item);
                }
            }
            catch (Exception e) { Logger.LogError(e, "OnRowDblClick()"); }
        }

        public async Task OnContextEdit(ItemClickEventArgs args) {
            try {
                if (SelectedItem == null) {
                    Logging.Log("[GridBase] OnContextEdit() SelectedItem is null");
                    return;
                }
                if (OnSelect.HasDelegate) {
                    await OnSelect.InvokeAsync(SelectedItem);
                }
            }
            catch (Exception e) { Logger.LogError(e, "OnContextEdit()"); }
        }

        public virtual void Mark(TDTO selectedItem) {
        }

        /// <summary>
        /// Handles a right-click on a row: it selects the row first, then opens the menu at the
        /// mouse position.
        /// </summary>
        public async void Menu(GridRowClickEventArgs args) {
            SelectedItem = args.Item as TDTO;
            SelectedRow = new List<TDTO> { SelectedItem };

            // OnRowClick is async void and not awaited, so the menu can open before the selection
            // callbacks finish.
            OnRowClick(new List<TDTO> { SelectedItem });
            if (args.EventArgs is MouseEventArgs e) {
                await BlazorContextMenuService.ShowMenu("ContextMenu", (int)e.ClientX, (int)e.ClientY);
            }
        }

        public virtual async Task OnContextCopy(ItemClickEventArgs args) {
            try {
                if (SelectedItem == null) return;
                // The menu is hidden before the parent's copy handler runs.
                await BlazorContextMenuService.HideMenu("ContextMenu");
                if (OnCopy.HasDelegate) {
                    await OnCopy.InvokeAsync(SelectedItem);
                }
            }
            catch (Exception e) { Logger.LogError(e, "OnContextCopy()"); }
        }

        /// <summary>
        /// Selects item clicked.
        /// </summary>
        /// <param name="items"></param>
        public async void OnRowClick(IEnumerable<TDTO> items) {
            // Null or empty input is ignored. Only the first item is used even when several are
            // passed.
            if (items == null || items.Count() == 0) return;
            SelectedItem = items.FirstOrDefault();
            SelectedRow = new List<TDTO> { SelectedItem };
            // Notifies the bound parent first, then OnMark, then the overridable Mark hook, in
            // that order.
            await SelectedItemChanged.InvokeAsync(SelectedItem);
            if (OnMark.HasDelegate) {
                await OnMark.InvokeAsync(SelectedItem);
            }
            Mark(SelectedItem);
        }

        /// <summary>
        /// ToDataSourceResult applies the request's filtering, sorting and paging to FilteredItems.
        /// String sorts taken from the grid state are then re-applied to the returned page with a
        /// natural comparer, so "Item 2" sorts before "Item 10".
        /// </summary>
        public void OnRead(GridReadEventArgs args) {
            DataSourceResult processedData = FilteredItems.ToDataSourceResult(args.Request);

            var list = processedData.Data as List<TDTO>;
            
            var sortReferences = GridRef?.GetState()?.SortDescriptors ?? Enumerable.Empty<Telerik.DataSource.SortDescriptor>();
            foreach (var sort in sortReferences) {
                // The first row's runtime type is used to resolve the sorted member. An empty page
                // skips the re-sort.
                TDTO set = list.FirstOrDefault();
                if (set != null) {
                    var prop = set.GetType().GetProperty(sort.Member);
                   
                    if (prop != null && prop.PropertyType.Name.Equals("String"))
                    {
                        // Each string descriptor re-sorts the whole page in turn, so the last one
                        // determines the final order.
                        if (sort.SortDirection == ListSortDirection.Ascending)
                        {
                            // Null strings sort as empty.
                            list = list.OrderBy(x => (string)prop.GetValue(x, null) ?? string.Empty, new CustomComparer<string>(TextHelper.CompareNatural)).ToList();
                        }

                        if (sort.SortDirection == ListSortDirection.Descending)
                        {
                            list = list.OrderByDescending(x => (string)prop.GetValue(x, null) ?? string.Empty, new CustomComparer<string>(TextHelper.CompareNatural)).ToList();
                        }
                    }
                }
            }
            
            args.Data = list;
            // Total is the filtered count before paging, which the grid needs for its pager.
            args.Total = processedData.Total;
        }

        /// <summary>
        /// Keeps rows whose public Name property contains the text, ignoring case, so "ab" matches
        /// "Labor". Rows with a null or empty Name are excluded. If TDTO has no Name property,
        /// FilteredItems is left as it was.
        /// </summary>
        public virtual void OnTextChange(string filtertext) {
            try {
                if (!string.IsNullOrEmpty(filtertext)) {
                    TDTO? item = Items.FirstOrDefault();
                    // With no rows it returns before rebinding, so the previous FilteredItems stay
                    // in place.
                    if (item == null) return;
                    PropertyInfo? property = item.GetType().GetProperty("Name", BindingFlags.Public | BindingFlags.Instance);
                    if (property != null) {
                        FilteredItems = new List<TDTO>();
                        if (Items.Any()) {
                            foreach (TDTO _item in Items) {
                                string? value = _item.TryGetProperty<string>("Name");
                                if (value != null
                                    && value != string.Empty
                                    && value.ToLower().Contains(filtertext.ToLower())) {
                                    FilteredItems.Add(_item);
                                }
                            }
                        }
                    }
                }
                else {
                    FilteredItems = Items;
                }

                GridRef?.Rebind();
            }
            catch (Exception e) { Logger.LogError(e, "OnTextChange()"); }
        }

        public async Task OnContextDelete(ItemClickEventArgs args) {
            // Without a selection the menu is left open and nothing is deleted.
            if (SelectedItem == null) return;
            await BlazorContextMenuService.HideMenu("ContextMenu");
            await DeleteIfYes();
        }

        #endregion Grid Events
        #region Custom Methods

        /// <summary>
        /// DeleteItem runs only after the user confirms the prompt.
        /// </summary>
        public virtual async Task DeleteIfYes() {
            bool deleteYes = await DialogService.ShowYesNoPromptAsync(TitleDelete, MessageDelete);
            if (!deleteYes) return;
            await DeleteItem();
        }

        /// <summary>
        /// The backend delete runs first; if it throws, the local list and selection stay
        /// unchanged. On success the row is removed, the search is reset, the selection is replaced
        /// with an empty TDTO, and the parent is notified.
        /// </summary>
        public virtual async Task DeleteItem() {
            try {
                await PageService.Delete(SelectedItem.Id);
                Items.Remove(SelectedItem);
                OnTextChange(string.Empty);
                SelectedItem = new TDTO();
                SelectedRow = Enumerable.Empty<TDTO>();
                GridRef?.Rebind();
                await SelectedItemChanged.InvokeAsync(SelectedItem);
            }
            catch (Exception e) { Logger.LogError(e, nameof(DeleteItem)); }
        }

        #endregion
        /// <summary>
        /// Unsubscribing stops the page service from reloading data into a disposed component.
        /// </summary>
        public override void Dispose() {
            PageService.OnListChanged -= HandleListChanged;
        }
    }
}
