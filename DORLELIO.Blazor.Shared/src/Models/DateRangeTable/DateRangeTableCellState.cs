using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using System;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Models.DateRangeTable;

/// <summary>
/// Render state of one grid cell, covering the previous date and this date. ShouldRender is set
/// only when a selection flag changes.
/// </summary>
public class DateRangeTableCellState
{
    public DateOnly PreviousDate;
    public DateOnly Date;
    public bool ShouldRender { get; set; }

    public bool IsRoomBlocked { get; set; }
    public bool IsBlockedByReservation { get; set; }
    public bool IsBlockedByOutOfOrder { get; set; }

    //Used to determine the reservation in which the blocking is and to determine the row id to move the reservation there in case of dragging
    public Guid? BlockedByReservationRoomId { get; set; }

    public List<Guid>? BlockedByReservationRoomsIds { get; set; } = null;

    public string Value { get; set; }

    public bool IsPreviousDateSelected { get; set; }
    public string PreviousDateBackgroundColor { get; set; }
    public string PreviousDateOverrideValue { get; set; }
    public string PreviousDateToolTip { get; set; }
    public bool IsDateSelected { get; set; }
    public string DateBackgroundColor { get; set; }
    public string DateOverrideValue { get; set; }
    public string DateToolTip { get; set; }

	public bool DisplayEditBox { get; set; }
	public decimal? EditBoxValue { get; set; }
	public Func<object, DateOnly, decimal?, Task> EditBoxValueChanged { get; set; } = null;
    public ReservationViewDTO Reservation { get; set; }
    public ReservationRoomViewDTO ReservationRoom { get; set; }
    public DateRangeTableInfoTag DateRangeTableInfoTag { get; set; }

    /// <summary>
    /// Lets the renderer draw both halves of the cell as one colour.
    /// </summary>
    public bool AreBackgroundColorsEqual => PreviousDateBackgroundColor == DateBackgroundColor;
    /// <summary>
    /// Any room, reservation or out-of-order block disables dragging. GetIsCellSelected uses this
    /// to flag a blocked selection.
    /// </summary>
    public bool CanDrag => !IsRoomBlocked && !IsBlockedByReservation && !IsBlockedByOutOfOrder;
    /// <summary>
    /// Returns true if room blocked by reservation and the blocking is reservation is this reservation
    /// </summary>
    /// <param name="targetReservationId">the reservation id of the reservation that we try to drag</param>
    public bool CanMoveReservation(Guid targetReservationId) => IsBlockedByReservation && ReservationRoom != null ? BlockedByReservationRoomId == targetReservationId : !IsRoomBlocked;
}
