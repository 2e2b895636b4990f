/*
 * Contract for a service that holds the selected date, the switch position and the settings of a
 * date-range table, and returns the dates currently shown. Callers register async handlers under a
 * string id, each receiving that date list, and can remove them singly or all at once.
 * ReloadCellData raises OnReloadCellData, and the service is disposable.
 */
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using Galbelix.Blazor.Enums;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Interfaces.DateRangeTable
{
    public interface IDateRangeTableDateOrganizierService : IDisposable
    {
        event EventHandler OnReloadCellData;
        void ReloadCellData();
        List<DateOnly> GetCurrentDateRange();
        DateOnly GetSelectedDate();
        SwitchPosition GetSwitchPosition();
        Task SetSelectedDate(DateOnly date);
        Task SetSwitchPosition(SwitchPosition switchPosition);
        void AddToEventHandler(string id, Func<List<DateOnly>, Task> function);
        void RemoveToEventHandler(string id);
        void RemoveAllEventHandler();
        public DateRangeTableSettings DateRangeTableSetting { get; set; }
    }
}
