/*
 * Tracks a mouse-drag cell selection in the date range table and reports which cells are selected.
 * SetMouseDown starts a selection at a date and rank, SetMouseMove updates its end and raises
 * OnCellSelectionChanged with a reordered copy, and SetMouseUp either warns about blocked cells or
 * passes the selection to a callback before clearing it. GetIsCellSelected checks one cell against
 * a raised state and, as a side effect, collects selected areas, row data and whether a blocked
 * cell was hit, which SetMouseUp then reads.
 */
using AntDesign;
using OneOf;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using System.Linq;

namespace DORLELIO.Blazor.Shared.Services.DateRangeTable;

internal class DateRangeTableSelectOrganizierService : IDateRangeTableSelectOrganizierService, IDisposable
{
    public DateRangeTableSelectOrganizierService(
        NotificationService notificationService)
    {
		this.notificationService = notificationService;
	}

	/// <summary>
	/// True between a mouse-down and its mouse-up; while set, a further SetMouseDown cannot restart
	/// the selection.
	/// </summary>
	private bool selectModeEnabled = false;
    /// <summary>
    /// Raw state as dragged: Until may lie before From when dragging left, and is null until the
    /// first move or while the pointer is on the start date.
    /// </summary>
    private DateRangeTableSelectionState selectionState;
    /// <summary>
    /// These three are filled by GetIsCellSelected and reset on every move, so they describe only
    /// the latest range.
    /// </summary>
    private List<Guid> selectedAreas = new List<Guid>();
    private List<object> selectedRowsData = new List<object>();
    private bool isBlockedCellSelected = false;
    public event EventHandler<DateRangeTableSelectionState> OnCellSelectionChanged;
    NotificationService notificationService;

    public void SetMouseDown(DateOnly from, int rank, Guid groupingId)
    {
        if (selectModeEnabled)
            return;

        // MaxRank stays 0 and Until stays null until the first move; no event is raised here.
        selectionState = new DateRangeTableSelectionState();

        selectModeEnabled = true;
        selectionState.From = from;
        selectionState.MinRank = rank;
        selectionState.GroupingId = groupingId;
    }

    //We use mouse-over and mouse-up in order to get target cell because of ActionType.Component
    //as otherwise its not possible to use mouse-up on such cells
    public void SetMouseMove(DateOnly date, int rank, Guid groupingId)
    {
        DateOnly? until = date;

        // Moves over another grouping are ignored, so the selection stays in the group where it
        // began.
        if (!selectModeEnabled || selectionState.GroupingId != groupingId)
            return;

        // Until is stored one day short of the hovered date. Example: from the 10th, hovering the
        // 12th stores the 11th, and hovering the 8th stores the 7th.
        if (selectionState.From == until)
            until = null;
        else
            until = until.Value.AddDays(-1);

        // Skips raising the event again when neither the end date nor the rank changed.
        if (until == selectionState.Until && rank == selectionState.MaxRank)
            return;

        selectionState.Until = until;
        selectionState.MaxRank = rank;

        // Cleared before the event so GetIsCellSelected can rebuild them for the new range.
        selectedAreas.Clear();
        selectedRowsData.Clear();
        isBlockedCellSelected = false;

        OnDateRangTableSelectionStateChanged();
    }

    public async Task SetMouseUp(bool isCtrlPressed, Guid groupingId, Func<object, bool, Task>? function = null)
    {
        if (!selectModeEnabled)
            return;

        // Cleared first, so a new mouse-down is accepted even if a later step throws.
        selectModeEnabled = false;

        // A mouse-up over another grouping drops the selection without calling the callback.
        if (groupingId != selectionState.GroupingId)
        {
            ClearSelectState();
            return;
        }

        selectedRowsData = selectedRowsData.Distinct().ToList();

        // Any blocked cell in the range turns the drop into a warning, and the callback is not
        // called.
        if (isBlockedCellSelected)
        {
            await notificationService.Open(new NotificationConfig()
            {
                Message = "Achtung",
                Description = "Sie haben einen blockierten Bereich ausgewählt.",
                NotificationType = NotificationType.Warning,
            }).ConfigureAwait(false);
        }
        else if (function != null)
        {
            // A click without a move, or a move back onto the start date, leaves Until null, so no
            // callback runs.
            if (selectionState.Until != null)
            {
                // Adds back the day removed during the move, after reordering, so the callback gets
                // an exclusive end in either direction. Example: From 3rd, hover 5th gives Until 5th.
                var selection = ReorderSelectionState();
                selection.Until = selection.Until!.Value.AddDays(1);
                await function(selection, isCtrlPressed);
            }
        }

        // Raises a null state so cells drop their highlight.
        ClearSelectState();
    }

    private void ClearSelectState()
    {
        selectModeEnabled = false;
        selectionState = null;
        selectedAreas.Clear();
        selectedRowsData.Clear();
        isBlockedCellSelected = false;

        OnDateRangTableSelectionStateChanged();
    }

    private void OnDateRangTableSelectionStateChanged()
    {
        // Listeners get a reordered copy, not the raw state; its Data points at the live
        // selectedRowsData list.
        if (selectionState != null)
            OnCellSelectionChanged?.Invoke(this, ReorderSelectionState());
        else
            OnCellSelectionChanged?.Invoke(this, null);
    }

    //Can happen that the direction is reversed and user moves to left instead of right
    //therefore we need to reordering until to from as we pass the selection state further.
    private DateRangeTableSelectionState ReorderSelectionState()
    {
        // Example: From the 10th with stored Until the 7th (hovered the 8th) gives From the 8th
        // and Until the 9th. A comparison with a null Until is false, so From is kept and Until
        // stays null. Ranks are swapped so that MinRank is at most MaxRank.
        if (selectionState == null)
            return null;

        return new DateRangeTableSelectionState
        {
            From = selectionState.Until < selectionState.From ? selectionState.Until!.Value.AddDays(1) : selectionState.From,
            Until = selectionState.Until < selectionState.From ? selectionState.From.AddDays(-1) : selectionState.Until,
            GroupingId = selectionState.GroupingId,
            MinRank = selectionState.MaxRank < selectionState.MinRank ? selectionState.MaxRank : selectionState.MinRank,
            MaxRank = selectionState.MaxRank < selectionState.MinRank ? selectionState.MinRank : selectionState.MaxRank,
            Data = selectedRowsData,
        };
    }

    /// <summary>
    /// Updates one cell's selected flags for its PreviousDate and Date and returns the same object;
    /// ShouldRender becomes true only when a flag actually changes.
    /// </summary>
    public DateRangeTableCellState GetIsCellSelected(DateRangeTableCellState cellState, Guid? rowAreaId, bool isAreaOriginNode, object rowData, int rank, Guid groupingId, DateRangeTableSelectionState dateRangTableSelectionState)
    {
        cellState.ShouldRender = false;

        // A null state means the selection ended, so the cell is deselected.
        if (dateRangTableSelectionState == null)
        {
            if (cellState.IsPreviousDateSelected || cellState.IsDateSelected)
                cellState.ShouldRender = true;

            cellState.IsPreviousDateSelected = false;
            cellState.IsDateSelected = false;
            return cellState;
        }

        // Cells of other groupings keep their flags and are not re-rendered.
        if (dateRangTableSelectionState!.GroupingId != groupingId)
            return cellState;

        var isPreviousDateInRange = IsDateInRange(dateRangTableSelectionState, cellState.PreviousDate);
        var isDateInRange = IsDateInRange(dateRangTableSelectionState, cellState.Date);

        if ((isPreviousDateInRange || isDateInRange) && IsRankInRange(dateRangTableSelectionState, rowAreaId, rank))
        {
            // Reads the service's own selectionState, not the passed state; while Until is null
            // nothing is marked, and the cell falls through to being cleared.
            if (selectionState.Until != null)
            {
                // Only area origin rows add their area, which lets IsRankInRange include other
                // rows of that area checked afterwards, even when their rank lies outside MinRank
                // to MaxRank.
                if (rowAreaId != null && isAreaOriginNode)
                    selectedAreas.Add(rowAreaId.Value);

                if (rowData != null && !selectedRowsData.Contains(rowData))
                    selectedRowsData.Add(rowData);

                // Any selected cell that cannot be dragged marks the whole selection as blocked.
                if (!cellState.CanDrag)
                    isBlockedCellSelected = true;

                // Each half of the cell is tracked separately. For example, with a range from the
                // 10th to the 11th, a cell with PreviousDate the 9th and Date the 10th gets only
                // IsDateSelected.
                if (isPreviousDateInRange)
                {
                    if (!cellState.IsPreviousDateSelected)
                        cellState.ShouldRender = true;

                    cellState.IsPreviousDateSelected = true;
                }
                else
                {
                    if (cellState.IsPreviousDateSelected)
                        cellState.ShouldRender = true;

                    cellState.IsPreviousDateSelected = false;
                }

                if (isDateInRange)
                {
                    if (!cellState.IsDateSelected)
                        cellState.ShouldRender = true;

                    cellState.IsDateSelected = true;
                }
                else
                {
                    if (cellState.IsDateSelected)
                        cellState.ShouldRender = true;

                    cellState.IsDateSelected = false;
                }
                return cellState;
            }
        }

        // Out-of-range cells are deselected and re-render only if they were selected before.
        if (cellState.IsPreviousDateSelected || cellState.IsDateSelected)
            cellState.ShouldRender = true;

        cellState.IsPreviousDateSelected = false;
        cellState.IsDateSelected = false;
        return cellState;
    }

    private bool IsDateInRange(DateRangeTableSelectionState dateRangTableSelectionState, DateOnly date)
    {
        // Inclusive at both ends; a null Until makes the lifted comparison false, so no date is in
        // range.
        return dateRangTableSelectionState.From <= date && dateRangTableSelectionState.Until >= date;
    }

    private bool IsRankInRange(DateRangeTableSelectionState dateRangTableSelectionState, Guid? rowAreaId, int rank)
    {
        // A rank inside MinRank to MaxRank matches, and rank 0 at either end matches every rank;
        // otherwise the row matches only if an origin row has already added its area.
        if ((dateRangTableSelectionState.MinRank <= rank && dateRangTableSelectionState.MaxRank >= rank) || dateRangTableSelectionState.IsOriginNodeSelected)
            return true;

        return rowAreaId != null && selectedAreas.Contains(rowAreaId.Value);
    }

    public void Dispose()
    {
		// Resets the selection without raising OnCellSelectionChanged.
		selectModeEnabled = false;
		selectionState = null;
		selectedAreas.Clear();
		selectedRowsData.Clear();
		isBlockedCellSelected = false;
	}
}
