/*
 * Contract for a clipboard of reservations. Items can be added, removed and cleared, one item can
 * be set as active or closed, and a widget can be shown or hidden. Events report general changes,
 * removed reservation rooms, the new item count, the active item and the widget's visibility, so
 * components can update without polling.
 */
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using System;
using System.Collections.Generic;

namespace DORLELIO.Blazor.Shared.Interfaces
{
    /// <remarks>
    /// Method comments are defined within the implementation class!
    /// </remarks>
    public interface IClipboardService
    {
        event EventHandler ClipboardChanged;
        event EventHandler<ReservationRoomDTO> ClipboardItemRemoved;
        event EventHandler<int> ClipboardCountChanged;
        event EventHandler<ReservationDTO> ClipboardActiveItemChanged;
        event EventHandler<bool> WidgetVisibilityChanged;

        void AddClipboardItem(ReservationDTO reservation);
        void ClearClipboard();
        Guid GetActiveClipboardItemId();
        ReservationDTO GetActiveClipboardItem();
        List<ReservationDTO> GetCurrentClipboardItems();
        void RemoveClipboardItem(ReservationRoomDTO clipboardItem);
        void RemoveReservationFromClipboard(ReservationDTO reservation);
        void SetActiveClipboardItemId(Guid item);
        void CloseActiveClipboardItem();
        void SetWidgetVisibility(bool visible);
    }
}
