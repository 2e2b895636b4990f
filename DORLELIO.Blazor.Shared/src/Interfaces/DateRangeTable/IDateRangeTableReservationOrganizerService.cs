/*
 * Internal contract for dragging a reservation across a date-range table. StartMovingReservation
 * takes the reservation id and a mode (move, or drag of arrival or departure), MoveResveration
 * reports the current date and row, and StopMovingReservation or CancelDrag ends the drag. Each
 * mode has its own change event, and the end events are async through the nested AsyncEventHandler
 * delegate with MoveReservationEventArgs.
 */
using DORLELIO.Blazor.Shared.Enums.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using System;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces.DateRangeTable
{
    internal interface IDateRangeTableReservationOrganizerService
    {
        event EventHandler<(DateOnly CurrentDate, int Row)> DragStateChanged;
        event AsyncEventHandler DragEndedAsync;
        event EventHandler<DateOnly> DragStateDepartureChanged;
        event AsyncEventHandler DragDepartureEndedAsync;
        event EventHandler<DateOnly> DragStateArrivalChanged;
        event AsyncEventHandler DragArrivalEndedAsync;
        event EventHandler DragCanceled;

        Guid? ReservationId { get; set; }
        bool IsDragModeActive { get; set; }

        void StartMovingReservation(Guid reservationId, DragMode dragMode = DragMode.Move);
        void MoveResveration(DateOnly currentDate, int row);
        void StopMovingReservation();
        void CancelDrag();

        public delegate Task AsyncEventHandler(object sender, MoveReservationEventArgs e);
    }
}
