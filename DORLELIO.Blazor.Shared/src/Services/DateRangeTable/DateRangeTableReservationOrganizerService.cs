using DORLELIO.Blazor.Shared.Enums.DateRangeTable;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;

namespace DORLELIO.Blazor.Shared.Services.DateRangeTable {
    /// <summary>
    /// Tracks one drag at a time: it is started, hovered cells are reported, and stopping raises
    /// the end event for the current drag mode.
    /// </summary>
    internal class DateRangeTableReservationOrganizerService : IDateRangeTableReservationOrganizerService {

        /// <summary>
        /// Der aktuelle Drag-Modus.
        /// </summary>
        private DragMode dragMode;
        /// <summary>
        /// Das Zieldatum der Reservierung.
        /// </summary>
        private DateOnly? targetDate;
        /// <summary>
        /// Die Zeile, auf die die Reservierung gezogen wird.
        /// </summary>
        private int? targetRow;
        /// <summary>
        /// Gibt an, wann der Drag-Modus gestartet wurde.
        /// </summary>
        private DateTime? startetAt;

        /// <summary>
        /// Tritt auf, wenn der Drag-Modus beendet wurde.
        /// </summary>
        public event IDateRangeTableReservationOrganizerService.AsyncEventHandler DragEndedAsync;
        public event EventHandler<(DateOnly, int)> DragStateChanged;

        #region[Departure]

        /// <summary>
        /// Tritt auf, wenn der Drag-Modus beendet wird, während die Abreise anpassen verschoben wird.
        /// </summary>
        public event IDateRangeTableReservationOrganizerService.AsyncEventHandler DragDepartureEndedAsync;

        /// <summary>
        /// Tritt auf, wenn sich der Drag-Modus während des Verschiebens der Abreise ändert.
        /// </summary>
        public event EventHandler<DateOnly> DragStateDepartureChanged;

        #endregion

        #region[Arrival]

        /// <summary>
        /// Tritt auf, wenn der Drag-Modus beendet wird, während der Ankunft verändert wird.
        /// </summary>
        public event IDateRangeTableReservationOrganizerService.AsyncEventHandler DragArrivalEndedAsync;

        /// <summary>
        /// Tritt auf, wenn sich der Drag-Modus während des Verschiebens der Ankunft ändert.
        /// </summary>
        public event EventHandler<DateOnly> DragStateArrivalChanged;

        #endregion

        /// <summary>
        /// Gibt an, ob der Drag-Modus aktiv ist.
        /// </summary>
        public bool IsDragModeActive { get; set; }

        /// <summary>
        /// Die ID der Reservierung, die verschoben wird.
        /// </summary>
        public Guid? ReservationId { get; set; }

        /// <summary>
        /// Tritt auf, wenn der Drag-Modus abgebrochen wird.
        /// </summary>
        public event EventHandler? DragCanceled;

        /// <summary>
        /// Startet das Verschieben einer Reservierung.
        /// </summary>
        /// <param name="reservationId">Die ID der Reservierung.</param>
        /// <param name="dragMode">Der Drag-Modus (Standard: Move).</param>
        public void StartMovingReservation(Guid reservationId, DragMode dragMode = DragMode.Move) {
            this.dragMode = dragMode;
            IsDragModeActive = true;
            ReservationId = reservationId;
            startetAt = DateTime.Now;
            targetDate = null;
            targetRow = null;
        }

        /// <summary>
        /// Bricht den Drag-Modus ab.
        /// </summary>
        public void CancelDrag() {
            if (!IsDragModeActive) {
                return;
            }
            startetAt = null;
            IsDragModeActive = false;
            ReservationId = null;
            targetDate = null;
            targetRow = null;
            DragCanceled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Bewegt die Reservierung auf ein neues Datum und eine neue Zeile.
        /// </summary>
        /// <param name="currentDate">Das aktuelle Datum.</param>
        /// <param name="row">Die aktuelle Zeile.</param>
        public void MoveResveration(DateOnly currentDate, int row) {
            if (!IsDragModeActive) {
                return;
            }

            // Events fire only when the hovered cell changes, not on every move; in the departure
            // and arrival modes a row change alone still raises the date event.
            if (targetDate != currentDate || targetRow != row) {
                targetDate = currentDate;
                targetRow = row;
                if (dragMode == DragMode.Move) {
                    DragStateChanged?.Invoke(this, new(targetDate.Value, targetRow.Value));
                }
                else if (dragMode == DragMode.DragDeparture) {
                    DragStateDepartureChanged?.Invoke(this, targetDate.Value);
                }
                else if (dragMode == DragMode.DragArrival) {
                    DragStateArrivalChanged?.Invoke(this, targetDate.Value);
                }
            }
        }

        /// <summary>
        /// Beendet das Verschieben der Reservierung.
        /// </summary>
        public void StopMovingReservation() {
            if (!IsDragModeActive) {
                return;
            }
            // Less than 500 ms between start and stop counts as a click rather than a drag and
            // cancels it.
            var dateDiff = DateTime.Now - startetAt.Value;

            if (dateDiff.TotalMilliseconds < 500) {
                CancelDrag();
                return;
            }
            if (!targetDate.HasValue || (dragMode == DragMode.Move && !targetRow.HasValue)) {
                CancelDrag();
                return;
            }
            // The drag is marked inactive before any end event is raised, so handlers already see
            // it as finished.
            startetAt = null;
            IsDragModeActive = false;
            if (dragMode == DragMode.Move) {
                // Without a hovered date and row there is no drop target, and no end event is
                // raised.
                if (!targetDate.HasValue || !targetRow.HasValue) {
                    CancelDrag();
                    return;
                }
                // The asynchronous handler is invoked without being awaited, so its task is not
                // observed here.
                DragEndedAsync?.Invoke(this, new MoveReservationEventArgs(targetDate.Value, targetRow.Value));
            }
            else if (dragMode == DragMode.DragDeparture) {
                if (!targetDate.HasValue) {
                    CancelDrag();
                    return;
                }
                // Only the date matters when moving arrival or departure, so the row is passed as
                // 0.
                DragDepartureEndedAsync?.Invoke(this, new MoveReservationEventArgs(targetDate.Value, 0, null, false, false));
            }
            else if (dragMode == DragMode.DragArrival) {
                if (!targetDate.HasValue) {
                    CancelDrag();
                    return;
                }
                DragArrivalEndedAsync?.Invoke(this, new MoveReservationEventArgs(targetDate.Value, 0, null, false, false));
            }
        }
    }
}
