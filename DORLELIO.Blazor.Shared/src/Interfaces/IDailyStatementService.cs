/*
 * Holds daily statement results for the UI: the list of items, a single item, and a separate item
 * to accept, plus the visibility of a widget. Events report changes in the open-item count and in
 * that visibility.
 */
using DORLELIO.Shared.Core.DTOs.AccountingModule.Statements;
using System;
using System.Collections.Generic;


namespace DORLELIO.Blazor.Shared.Interfaces
{
    public interface IDailyStatementService
    {
        event EventHandler OpenItemCountChanged;
        event EventHandler<bool> WidgetVisibillityChanged;

        List<DailyStatementResultDTO> GetItems();
        void SetItems(List<DailyStatementResultDTO> items);

        void SetItem(DailyStatementResultDTO item);
        void SetWidgetVisibillity(bool visible);
        void SetAcceptItem(DailyStatementResultDTO item);
        DailyStatementResultDTO GetAcceptItem();
        void ClearAcceptItem();

    }
}
