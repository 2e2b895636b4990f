/*
 * Shows a modal picker in which the user selects TViewModel rows from a Telerik grid, and returns
 * them to the Blazored modal that opened it. DataContext picks the mode. When the picker is not
 * virtualized, OnInitializedAsync loads all DTOs once through the proxy, maps them to view models
 * and drops the entries already chosen. When it is virtualized, the grid calls ReadItems for each
 * window of rows, and ReadItems adds exclusion filters and asks the fetching function for a page.
 * Row clicks and the header checkbox both replace SelectedViewModels, which is passed to the grid
 * on each render and returned by CloseAsync as the Ok result.
 */
using System.Linq.Expressions;
using Blazored.Modal;
using Blazored.Modal.Services;
using Mapster;
using MapsterMapper;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Shared.Core.DTOs.Shared;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Interfaces;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Indicator;
using Galbelix.Blazor.Components.GalbelixComponents.Popup;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.DataSource;

namespace DORLELIO.Blazor.Shared.Modals;

/// <summary>
/// Both TViewModel and TDTO expose an Id through IId. Selection membership and the exclusion of
/// already selected entries are matched on that Id, not on object references.
/// </summary>
public class GenericDataPicker<TViewModel, TDTO> : ComponentBase where TViewModel : class, IId where TDTO : class, IId, new()
{
    #region Inject Parameters

    /// <summary>
    /// Turns DTOs into view models on both load paths: the eager list in LoadDataAsync and each
    /// virtual page in ReadItems.
    /// </summary>
    [Inject]
    public IMapper Mapper { get; set; }


    #endregion

    #region Cascading Parameters

    /// <summary>
    /// Read by the close and cancel handlers to end the modal, with or without a result.
    /// </summary>
    [CascadingParameter] private BlazoredModalInstance modalInstance { get; set; }

    #endregion

    #region Parameters

    [Parameter]
    public string? Title { get; set; }

    /// <summary>
    /// Read from OnInitializedAsync onward with no null check, so the opener must set it. It
    /// decides virtualized versus eager loading, the selection mode, the columns and the Ids to
    /// exclude.
    /// </summary>
    [Parameter]
    public GenericDataPickerParameter<TViewModel, TDTO> DataContext { get; set; }

    #endregion

    #region Attributes

    /// <summary>
    /// Becomes true only after the eager load leaves at least one row. With an empty list, or in
    /// virtual mode, it stays false.
    /// </summary>
    private bool selectAllEnabled { get; set; }

    /// <summary>
    /// Three-state value for the header checkbox, derived from counts. With 10 rows, 10 selected
    /// gives true, 3 selected gives null (indeterminate), and 0 selected gives false. The "&gt; 0"
    /// check makes an empty list with an empty selection give false, not true. Setting true selects
    /// all of ViewModels; false or null clears the selection.
    /// </summary>
    private bool? selectAllCheckBoxValue
    {
        get
        {
            if (SelectedViewModels.Count() == this.ViewModels.Count() &&
                SelectedViewModels.Count() > 0)
            {
                return true;
            }

            if (SelectedViewModels.Count() > 0 &&
                SelectedViewModels.Count() < this.ViewModels.Count())
            {
                return null;
            }

            return false;
        }
        set
        {
            if (value.HasValue && value.Value)
            {
                // Assigns the same sequence instance, so right after select-all the selection and
                // the loaded list are one object.
                this.SelectedViewModels = this.ViewModels;
            }
            else
            {
                this.SelectedViewModels = new List<TViewModel>();
            }
        }
    }

    #endregion



    /// <summary>
    /// ViewModels holds the eager-loaded rows. SelectedViewModels is only ever reassigned, never
    /// changed in place. It is often a lazy Where or Concat sequence, which is evaluated again on
    /// each enumeration or Count call.
    /// </summary>
    public IEnumerable<TViewModel> ViewModels { get; set; } = Enumerable.Empty<TViewModel>();
    public IEnumerable<TViewModel> SelectedViewModels { get; set; } = Enumerable.Empty<TViewModel>();
    
    #region Lifecycle Events
        
    
    /// <summary>
    /// In virtual mode nothing is loaded here, because the grid pulls its rows through ReadItems.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (DataContext.IsVirtualized)
        {
            return;
        }

        await LoadDataAsync();
        // The select-all checkbox is enabled only if at least one row is left after the exclusion
        // filter.
        var flag = this.ViewModels.Count() > 0;
        if (this.selectAllEnabled != flag)
        {
            this.selectAllEnabled = flag;
        }
    }

    #endregion

    #region RowSelection

    /// <summary>
    /// Toggles the clicked row by Id, so a re-mapped instance of a row still matches its earlier
    /// selection. Clicking a selected row removes every entry with that Id. In Single mode a newly
    /// clicked row replaces the whole selection; in any other mode it is appended.
    /// </summary>
    private void OnRowClick(GridRowClickEventArgs args)
    {
        var model = args.Item as TViewModel;
        if (SelectedViewModels.Any(x => x.Id == model.Id))
        {
            SelectedViewModels = SelectedViewModels.Where(x => x.Id != model.Id);
        }
        else
        {
            SelectedViewModels = DataContext.GridSelectionMode == GridSelectionMode.Single ? new[] { model } : SelectedViewModels.Concat(new[] { model });
        }

        // Tells the grid to re-render so the checkbox column shows the new selection.
        args.ShouldRender = true;
    }

    #endregion

    #region Virtualization

    /// <summary>
    /// Handler for the grid's OnRead. It returns at once when the picker is not virtualized and
    /// leaves args.Data unset.
    /// </summary>
    protected async Task ReadItems(GridReadEventArgs args)
    {
        if (!DataContext.IsVirtualized)
        {
            return;
        }

        // Adds one IsNotEqualTo filter on Id for each excluded entry to the grid's own filters.
        // For example, excluded Ids 4 and 7 add two descriptors, so those rows never come back in
        // a page.
        if (DataContext.AlreadySelectedEntries != null)
        {
            var alreadySelectedEntitiesFilter = DataContext?.AlreadySelectedEntries
                                                        ?.Select(id => new FilterDescriptor
                                                        {
                                                            Operator = FilterOperator.IsNotEqualTo,
                                                            Value = id,
                                                            Member = nameof(IId.Id)
                                                        }) ?? Enumerable.Empty<FilterDescriptor>();

            args.Request.Filters = args.Request.Filters.Concat(alreadySelectedEntitiesFilter).ToList();
        }
        
        // The fetching function gets the whole request, including its paging, grouping and
        // combined filters.
        ViewDataEnvelopeDTO<TDTO?> result = await DataContext.VirtualDataFetchingFunction.Invoke(args.Request);

        // When the request groups rows, the grouped result is returned instead of the flat page,
        // whose DTOs Mapster turns into the grid's view models. Total is the server's full count
        // in either case, which the virtual scroll uses to size the scrollbar.
        if (args.Request.Groups.Count > 0)
        {
            args.Data = result.GroupedData.Cast<object>().ToList();
        }
        else
        {
            args.Data = Mapper.Map<List<TViewModel>>(result.CurrentPageData).Cast<object>().ToList();
        }

        args.Total = result.TotalItemCount;
    }

    #endregion

    private void SetSelectedRows(IEnumerable<TViewModel> models)
    {
    }

    #region Load Data

    /// <summary>
    /// Loads all DTOs in one proxy call and maps them. It then removes the view models whose Id is
    /// in AlreadySelectedEntries, so the grid and the select-all counts only see the remaining
    /// rows.
    /// </summary>
    private async Task LoadDataAsync()
    {
        var request = await DataContext.Proxy.GetAsync();
        ViewModels = Mapper.Map<List<TViewModel>>(request);
        
        
        if (DataContext.AlreadySelectedEntries != null)
        {
            // ToList runs the exclusion once, so later Count calls do not repeat the Contains
            // checks.
            ViewModels = ViewModels.Where(x => !DataContext.AlreadySelectedEntries.Contains(x.Id)).ToList();
        }
    }


    #endregion

    #region Dialog Events
        
    /// <summary>
    /// Ends the modal with the current selection as the Ok payload. The opener receives an
    /// IEnumerable of TViewModel, which may be a lazy sequence.
    /// </summary>
    private async Task CloseAsync()
    {
        await modalInstance.CloseAsync(ModalResult.Ok(SelectedViewModels));
    }

    #endregion

    #region Rendering

    /// <summary>
    /// Sequence numbers are assigned by hand and are unique across all fragments of this component,
    /// from 0 to 71, which keeps Blazor's diffing stable. Added elements should take numbers not
    /// already in use.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<STPopupTemplate>(0);
        builder.AddAttribute(1, "STPopupHeader", (RenderFragment)RenderHeader);
        builder.AddAttribute(8, "STPopupContent", (RenderFragment)RenderContent);
        builder.AddAttribute(60, "STPopupFooter", (RenderFragment)RenderFooter);
        builder.CloseComponent();
    }

    /// <summary>
    /// The icon's click cancels the modal, so the opener gets a cancelled result and not the
    /// selection.
    /// </summary>
    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.AddContent(2, Title);
        builder.AddMarkupContent(3, "\r\n        ");
        builder.OpenElement(4, "span");
        builder.AddAttribute(5, "class", "fa-solid fa-x");
        builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => modalInstance.CancelAsync()));
        builder.CloseElement();
    }

    /// <summary>
    /// Chooses the grid variant from DataContext.IsVirtualized. A null ViewModels shows the loading
    /// indicator instead.
    /// </summary>
    private void RenderContent(RenderTreeBuilder builder)
    {
        if (ViewModels == null)
        {
            builder.OpenComponent<STLoadingIndicator>(9);
            builder.CloseComponent();
            return;
        }

        if (DataContext.IsVirtualized)
        {
            RenderVirtualGrid(builder);
        }
        else
        {
            RenderGrid(builder);
        }
    }

    /// <summary>
    /// Virtual scroll mode with a fixed row height of 50 lets the grid work out which window of
    /// rows to request through OnRead. Sorting is turned off in this grid.
    /// </summary>
    private void RenderVirtualGrid(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikGrid<TViewModel>>(10);
        builder.AddAttribute(11, "Data", ViewModels);
        builder.AddAttribute(12, "Height", "60vh");
        builder.AddAttribute(13, "Sortable", false);
        builder.AddAttribute(14, "Class", "st-grid multiple-checkbox-grid");
        builder.AddAttribute(15, "SelectedItems", SelectedViewModels);
        builder.AddAttribute(16, "OnRowClick", EventCallback.Factory.Create<GridRowClickEventArgs>(this, OnRowClick));
        builder.AddAttribute(17, "OnRead", EventCallback.Factory.Create<GridReadEventArgs>(this, ReadItems));
        builder.AddAttribute(18, "SelectionMode", DataContext.GridSelectionMode);
        builder.AddAttribute(19, "ScrollMode", GridScrollMode.Virtual);
        builder.AddAttribute(20, "Width", "750px");
        builder.AddAttribute(21, "RowHeight", 50m);
        builder.AddAttribute(22, "GridToolBarTemplate", (RenderFragment)(toolbar =>
        {
            toolbar.OpenComponent<GridSearchBox>(23);
            toolbar.AddAttribute(24, "Class", "form-control");
            toolbar.AddAttribute(25, "Placeholder", "Suche...");
            toolbar.CloseComponent();
        }));
        builder.AddAttribute(26, "GridColumns", (RenderFragment)RenderVirtualGridColumns);
        builder.CloseComponent();
    }

    /// <summary>
    /// Binds all loaded rows at once, with paging off and sorting on. The toolbar search box works
    /// on the rows already in memory.
    /// </summary>
    private void RenderGrid(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikGrid<TViewModel>>(32);
        builder.AddAttribute(33, "Data", ViewModels);
        builder.AddAttribute(34, "Height", "60vh");
        builder.AddAttribute(35, "Pageable", false);
        builder.AddAttribute(36, "Sortable", true);
        builder.AddAttribute(37, "Class", "st-grid multiple-checkbox-grid");
        builder.AddAttribute(38, "SelectedItems", SelectedViewModels);
        builder.AddAttribute(39, "SelectedItemsChanged", EventCallback.Factory.Create<IEnumerable<TViewModel>>(this, SetSelectedRows));
        builder.AddAttribute(40, "OnRowClick", EventCallback.Factory.Create<GridRowClickEventArgs>(this, OnRowClick));
        builder.AddAttribute(41, "SelectionMode", DataContext.GridSelectionMode);
        builder.AddAttribute(42, "GridToolBarTemplate", (RenderFragment)(toolbar =>
        {
            toolbar.OpenComponent<GridSearchBox>(43);
            toolbar.AddAttribute(44, "Class", "form-control");
            toolbar.AddAttribute(45, "Placeholder", "Suche...");
            toolbar.CloseComponent();
        }));
        builder.AddAttribute(46, "GridColumns", (RenderFragment)RenderGridColumns);
        builder.CloseComponent();
    }

    /// <summary>
    /// Adds a plain checkbox column, then one column for each field and title pair in
    /// DataContext.Columns. Unlike the eager grid, this checkbox column has no select-all header.
    /// </summary>
    private void RenderVirtualGridColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<GridCheckboxColumn>(27);
        builder.AddAttribute(28, "Width", "40px");
        builder.CloseComponent();

        foreach (var (field, title) in DataContext.Columns)
        {
            builder.OpenComponent<GridColumn>(29);
            builder.AddAttribute(30, "Field", field);
            builder.AddAttribute(31, "Title", (string)title);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// The header checkbox is bound to selectAllCheckBoxValue. It is shown as indeterminate when
    /// the getter returns null, and a user change goes through the setter, which selects all loaded
    /// rows or none.
    /// </summary>
    private void RenderGridColumns(RenderTreeBuilder builder)
    {
        builder.OpenComponent<GridCheckboxColumn>(47);
        builder.AddAttribute(48, "Width", "40px");
        builder.AddAttribute(49, "HeaderTemplate", (RenderFragment)(header =>
        {
            header.OpenComponent<TelerikCheckBox<bool?>>(50);
            header.AddAttribute(51, "Enabled", selectAllEnabled);
            header.AddAttribute(52, "TabIndex", (int?)-1);
            header.AddAttribute(53, "Indeterminate", !selectAllCheckBoxValue.HasValue);
            header.AddAttribute(54, "Value", selectAllCheckBoxValue);
            header.AddAttribute(55, "ValueChanged", EventCallback.Factory.Create<bool?>(this, new Action<bool?>(value =>
            {
                selectAllCheckBoxValue = value;
            })));
            header.AddAttribute(56, "ValueExpression", (Expression<Func<bool?>>)(() => selectAllCheckBoxValue));
            header.CloseComponent();
        }));
        builder.CloseComponent();

        foreach (var (field, title) in DataContext.Columns)
        {
            builder.OpenComponent<GridColumn>(57);
            builder.AddAttribute(58, "Field", field);
            builder.AddAttribute(59, "Title", (string)title);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// The first button closes the modal with the selection through CloseAsync. The second cancels
    /// it, the same as the header icon.
    /// </summary>
    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<STButton>(61);
        builder.AddAttribute(62, "CssClass", "btn-lightblue");
        builder.AddAttribute(63, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => CloseAsync()));
        builder.AddAttribute(64, "ChildContent", (RenderFragment)(content =>
        {
            content.AddMarkupContent(65, "\r\n            Übernehmen\r\n        ");
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(66, "\r\n        ");
        builder.OpenComponent<STButton>(67);
        builder.AddAttribute(68, "CssClass", "btn-white");
        builder.AddAttribute(69, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => modalInstance.CancelAsync()));
        builder.AddAttribute(70, "ChildContent", (RenderFragment)(content =>
        {
            content.AddMarkupContent(71, "\r\n            Abbrechen\r\n        ");
        }));
        builder.CloseComponent();
    }

    #endregion
}
