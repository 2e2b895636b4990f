/*
 * Renders one date cell of a date-range table row as a table cell. The cell is either an
 * interactive display split into a left and a right half, or a small decimal edit form when the
 * cell state asks for one. The cell state comes from the row definition's GetCellData callback. It
 * is rebuilt when the date or the cascaded row changes, and whenever the date service raises its
 * reload event. Mouse down, move and up go to the selection service for rows with selection
 * enabled, and to the reservation service, which moves a reservation by dragging. Selection
 * changes come back through a service event, and the handlers added in OnInitialized are removed
 * in Dispose.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Enums;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using DORLELIO.Shared.Core.Helpers;
using Galbelix.Blazor.Enums;
using Galbelix.Components.Number;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody;
public class STDateRangeRowCell : ComponentBase, IDisposable
{
    [Inject]
    public IDateRangeTableSelectOrganizierService? DateRangeTableSelectOrganizierService { get; set; }

    [Inject]
    public IDateRangeTableDateOrganizierService? DateRangeTableDateOrganizierService { get; set; }

    [Inject]
    private IDateRangeTableReservationOrganizerService? dateRangeTableReservationOrganizerService { get; set; }

    [CascadingParameter]
    public DateRangeTableRowDefinition? Row { get; set; }

    [Parameter]
    public DateOnly Date { get; set; }

    /// <summary>
    /// Per-cell data read by the render tree. It starts empty in OnInitialized and is then replaced
    /// by whatever GetCellData or the selection service returns.
    /// </summary>
    private DateRangeTableCellState? cellState;
    /// <summary>
    /// Last Row seen by OnParametersSet. It is compared by reference to detect a new row
    /// definition, and the event handlers read from it.
    /// </summary>
    private DateRangeTableRowDefinition? row;
    private bool shouldRender;
    /// <summary>
    /// Hover text reported by a cell half. While showCellOverrideValue is set, it is shown in place
    /// of the cell value.
    /// </summary>
    private bool showCellOverrideValue = false;
    private string cellValueOverride = "";

    protected override void OnInitialized()
    {
        // The state must exist before OnParametersSet runs, because that method reads
        // cellState.Date without a null check.
        cellState = new DateRangeTableCellState();

        // The handler is added only for rows that allow selection. Dispose removes it
        // unconditionally, and removing a handler that was never added does nothing.
        if (Row!.SelectionEnabled)
        {
            DateRangeTableSelectOrganizierService!.OnCellSelectionChanged += OnCellSelectionChanged;
        }

        DateRangeTableDateOrganizierService!.OnReloadCellData += ReloadCellData;
    }

    protected override void OnParametersSet()
    {
        // Row is compared by reference, so changes made to the same definition instance do not
        // trigger regeneration. On the first call row is still null while Row is not, so data is
        // generated at least once.
        shouldRender = cellState!.Date != Date || row != Row;

        cellState.Date = Date;
        row = Row;

        if (shouldRender)
        {
            GenerateData();
        }
    }

    private void ReloadCellData(object? sender, EventArgs args)
    {
        // Raised by the date service to rebuild every subscribed cell. This handler does not call
        // StateHasChanged itself.
        GenerateData();
    }

    private void GenerateData()
    {
        // PreviousDate is set before the callback so it can fill the left half with data for the
        // day before. For the first day of a month this is the last day of the preceding month.
        cellState!.PreviousDate = Date.AddDays(-1);

        if (Row!.GetCellData is not null && cellState is not null)
        {
            // The callback receives the row and the current state and returns the state to keep.
            // That may be a new object or the same one.
            cellState = Row!.GetCellData(Row, cellState);
        }
    }

    private void OnMouseDown(MouseEventArgs args)
    {
        // A drag selection starts only on rows with selection enabled and only in cells whose
        // state allows dragging.
        if (Row!.SelectionEnabled && cellState!.CanDrag)
        {
            DateRangeTableSelectOrganizierService!.SetMouseDown(Date, row!.Rank, Row.GroupingId);
        }
    }

    private void OnCellSelectionChanged(object? sender, DateRangeTableSelectionState args)
    {
        // The service works out this cell's selection from the row's area, origin flag, data, rank
        // and grouping, and returns the state to use from then on.
        cellState = DateRangeTableSelectOrganizierService!.GetIsCellSelected(cellState!, row!.AreaId, row.AreaIsOriginNode, row.Data, row.Rank, row.GroupingId, args);

        // Cells whose new state does not ask for a render skip StateHasChanged, so one selection
        // change does not redraw every cell.
        if (cellState!.ShouldRender)
        {
            StateHasChanged();
        }
    }

    private async Task OnMouseUp(MouseEventArgs args)
    {
        if (Row!.SelectionEnabled)
        {
            // The service receives whether Ctrl was held, the row's grouping and the row's select
            // action.
            await DateRangeTableSelectOrganizierService!.SetMouseUp(args.CtrlKey, row!.GroupingId, row.OnSelectAction);
        }

        // When a reservation is being dragged, releasing on a cell that accepts the dragged
        // reservation id ends the move, and releasing anywhere else cancels the drag. A missing id
        // is passed as 0 through GetValueOrDefault.
        if(dateRangeTableReservationOrganizerService!.IsDragModeActive 
            && cellState!.CanMoveReservation(dateRangeTableReservationOrganizerService.ReservationId.GetValueOrDefault()))
        {
            dateRangeTableReservationOrganizerService.StopMovingReservation();
        }

        else if (dateRangeTableReservationOrganizerService.IsDragModeActive 
            && !cellState!.CanMoveReservation(dateRangeTableReservationOrganizerService.ReservationId.GetValueOrDefault()))
        {
            dateRangeTableReservationOrganizerService.CancelDrag();
        }
    }

    private void OnMouseMove(MouseEventArgs args)
    {
        if (Row!.SelectionEnabled)
        {
            DateRangeTableSelectOrganizierService!.SetMouseMove(Date, row!.Rank, row.GroupingId);
        }

        // The reservation service is told about every move during a drag, with this cell's date
        // and the row's rank.
        if(dateRangeTableReservationOrganizerService!.IsDragModeActive)
        {
            dateRangeTableReservationOrganizerService.MoveResveration(Date, row!.Rank);
        }
    }

    /// <summary>
    /// Receives a cell half's override value. The next render shows it in place of the cell value.
    /// </summary>
    private void OnMouseEnter(string value)
    {
        cellValueOverride = value;
        showCellOverrideValue = true;
    }
    
    private void OnMouseOut()
    {
        cellValueOverride = "";
        showCellOverrideValue = false;
    }

    public void Dispose()
    {
        DateRangeTableSelectOrganizierService!.OnCellSelectionChanged -= OnCellSelectionChanged;
        DateRangeTableDateOrganizierService!.OnReloadCellData -= ReloadCellData;
    }

    private async Task CellValueChangedAsync(decimal? value)
    {
        // The new value is stored on the state first. It is then passed, with the row data and the
        // cell date, to the state's EditBoxValueChanged callback.
        cellState!.EditBoxValue = value;
        await cellState.EditBoxValueChanged(row!.Data!, cellState.Date, value);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "td");
        builder.AddAttribute(1, "class", "st-daterange-table-body-cell");
        // Weekend cells get the background colour from the table setting. If the service or its
        // setting is null, the style becomes "background:;".
        builder.AddAttribute(2, "style", DateTimeHelper.IsWeekend(cellState!.Date)
            ? "background:" + DateRangeTableDateOrganizierService?.DateRangeTableSetting?.WeekendBackroundColor + ";"
            : "");

        if (!cellState.DisplayEditBox)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "onmousedown", EventCallback.Factory.Create<MouseEventArgs>(this, OnMouseDown));
            builder.AddAttribute(5, "onmouseup", EventCallback.Factory.Create<MouseEventArgs>(this, OnMouseUp));
            builder.AddAttribute(6, "onmousemove", EventCallback.Factory.Create<MouseEventArgs>(this, OnMouseMove));
            // Blocked rooms add an extra class to the wrapper. Otherwise a trailing space is left
            // in the class list.
            builder.AddAttribute(7, "class", "st-daterange-table-body-cell-wrapper " + (cellState.IsRoomBlocked ? "st-daterange-table-body-cell-blocked" : ""));

            // The left half stands for the previous date and the right half for the cell's own
            // date. Each half gets its own selection flag, colour, override value and tooltip.
            BuildCellHalf(builder, 8, cellState.IsPreviousDateSelected, cellState.PreviousDateBackgroundColor, cellState.PreviousDate,
                cellState.PreviousDateOverrideValue, cellState.PreviousDateToolTip, Side.Left);

            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "class", "st-daterange-table-body-cell-value");
            if (showCellOverrideValue)
            {
                builder.AddContent(11, cellValueOverride);
            }
            else
            {
                // The cell value is inserted as raw markup. The hover override is added as plain
                // text and is therefore encoded.
                builder.AddContent(12, (MarkupString)cellState.Value);
            }
            builder.CloseElement();

            BuildCellHalf(builder, 13, cellState.IsDateSelected, cellState.DateBackgroundColor, cellState.Date,
                cellState.DateOverrideValue, cellState.DateToolTip, Side.Right);

            builder.CloseElement();

            // The reservation and info tag components are rendered inside the td after the wrapper
            // div, and each receives the row and the whole cell state.
            if (cellState.ReservationRoom != null)
            {
                builder.OpenComponent<STDateRangeRowReservation>(14);
                builder.AddAttribute(15, "RowDefinition", Row);
                builder.AddAttribute(16, "CellState", cellState);
                builder.AddAttribute(17, "ReservationRoom", cellState.ReservationRoom);
                builder.CloseComponent();
            }

            if (cellState.DateRangeTableInfoTag != null)
            {
                builder.OpenComponent<STDateRangeRowTag>(18);
                builder.AddAttribute(19, "RowDefinition", Row);
                builder.AddAttribute(20, "CellState", cellState);
                builder.AddAttribute(21, "DateRangeTableInfoTag", cellState.DateRangeTableInfoTag);
                builder.CloseComponent();
            }
        }
        else
        {
            // In edit mode the mouse handlers and halves are not rendered. The input is bound to
            // EditBoxValue and commits only on focus out, through CellValueChangedAsync.
            builder.OpenComponent<EditForm>(22);
            builder.AddAttribute(23, "Model", cellState);
            builder.AddAttribute(24, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
            {
                formBuilder.OpenComponent<STDecimalNumberInputSmall<decimal?>>(0);
                formBuilder.AddAttribute(1, "HideLabel", true);
                formBuilder.AddAttribute(2, "Value", cellState!.EditBoxValue);
                formBuilder.AddAttribute(3, "ValueExpression", (Expression<Func<decimal?>>)(() => cellState!.EditBoxValue));
                formBuilder.AddAttribute(4, "OnFocusOut", EventCallback.Factory.Create<decimal?>(this, CellValueChangedAsync));
                formBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        builder.CloseElement();
    }

    private void BuildCellHalf(RenderTreeBuilder builder, int sequence, bool isSelected, string? background, DateOnly date,
        string? valueOverride, string? toolTipText, Side side)
    {
        // The region restarts sequence numbering, so both calls, at sequences 8 and 13, can reuse
        // the inner numbers 0 to 10.
        builder.OpenRegion(sequence);
        builder.OpenComponent<STDateRangeRowCellHalf>(0);
        builder.AddAttribute(1, "AreaIsNodeOrigin", row!.AreaIsOriginNode);
        builder.AddAttribute(2, "IsSelected", isSelected);
        builder.AddAttribute(3, "Background", background);
        builder.AddAttribute(4, "Date", date);
        builder.AddAttribute(5, "ValueOverride", valueOverride);
        builder.AddAttribute(6, "ToolTipText", toolTipText);
        // A divider border is drawn only when the two halves' background colours differ.
        builder.AddAttribute(7, "RenderBorder", !cellState!.AreBackgroundColorsEqual);
        builder.AddAttribute(8, "Side", side);
        builder.AddAttribute(9, "OnMouseEnter", EventCallback.Factory.Create<string>(this, OnMouseEnter));
        builder.AddAttribute(10, "OnMouseOut", EventCallback.Factory.Create(this, OnMouseOut));
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
