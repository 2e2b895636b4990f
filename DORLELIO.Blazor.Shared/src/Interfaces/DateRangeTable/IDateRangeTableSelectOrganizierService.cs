/*
 * Contract for selecting date range table cells with the mouse: press, move and release calls
 * keyed by date, rank and grouping id, a selection-changed event, and a query for each cell's
 * state.
 */
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using System;
using System.Threading.Tasks;

#nullable disable
namespace DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;

public interface IDateRangeTableSelectOrganizierService : IDisposable
{
  event EventHandler<DateRangeTableSelectionState> OnCellSelectionChanged;

  void SetMouseDown(DateOnly date, int rank, Guid groupingId);

  void SetMouseMove(DateOnly date, int rank, Guid groupingId);

  /// <summary>
  /// The callback parameter is optional and defaults to null.
  /// </summary>
  Task SetMouseUp(bool isCtrlPressed, Guid groupingId, Func<object, bool, Task> function = null);

  DateRangeTableCellState GetIsCellSelected(
    DateRangeTableCellState cellState,
    Guid? rowAreaId,
    bool isAreaOriginNode,
    object rowData,
    int rank,
    Guid groupingId,
    DateRangeTableSelectionState dateRangTableSelectionState);
}
