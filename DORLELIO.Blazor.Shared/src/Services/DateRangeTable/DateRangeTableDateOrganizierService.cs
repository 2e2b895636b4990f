using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;

using Galbelix.Blazor.Enums;

namespace DORLELIO.Blazor.Shared.Services.DateRangeTable {

    /// <summary>
    /// Diese Klasse ist verantwortlich für die Verwaltung der Datumsbereiche in der DateRangeTable.
    /// Sie bietet Methoden zur Generierung von Datumsbereichen basierend auf einer Start Datum und der Anzahl der Monate oder Tage.
    /// </summary>
    internal class DateRangeTableDateOrganizierService : IDateRangeTableDateOrganizierService, IDisposable {
        /// <summary>
        /// Das Startdatum des Datumsbereichs.
        /// </summary>
        private DateOnly from;

        /// <summary>
        /// Eine Liste von Datumsangaben, die den aktuellen Datumsbereich darstellt.
        /// </summary>
        private List<DateOnly> dateRange;

        /// <summary>
        /// Eine Wörterbuch,  mit Callback-Funktionen für den Auswahl der Datumsbereich.
        /// </summary>
        private Dictionary<string, Func<List<DateOnly>, Task>> functions;

        public event EventHandler? OnReloadCellData;

        public DateRangeTableSettings DateRangeTableSetting { get; set; }

        /// <summary>
        /// Gibt an, welche Sicht der Switch ausgewählt ist und wie viele Tage im Datumsbereich angezeigt werden sollen.
        /// </summary>
        private SwitchPosition switchPosition = SwitchPosition.Left;

        /// <summary>
        /// Diese Klasse ist verantwortlich für die Verwaltung der Datumsbereiche in der DateRangeTable.
        /// Sie bietet Methoden zur Generierung von Datumsbereichen basierend auf einer Start Datum und der Anzahl der Monate oder Tage.
        /// </summary>
        public DateRangeTableDateOrganizierService() {
            functions = [];
            dateRange = [];
            // Only the local date is kept, so the range starts from today regardless of the time
            // of day.
            from = new DateOnly(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            switchPosition = SwitchPosition.Left;
            GenerateDateRange();
        }

        public void ReloadCellData() {
            OnReloadCellData?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gibt den aktuellen Datumsbereich zurück.
        /// </summary>
        /// <returns>Eine Liste von Datumsangaben, die den aktuellen Datumsbereich darstellt.</returns>
        public List<DateOnly> GetCurrentDateRange() {
            return dateRange;
        }

        /// <summary>
        /// Gibt das ausgewählte Startdatum zurück.
        /// </summary>
        /// <returns>Das ausgewählte Startdatum als DateOnly-Objekt.</returns>
        public DateOnly GetSelectedDate() {
            return from;
        }

        /// <summary>
        /// Gibt die aktive Switch-Position des Switches zurück.
        /// </summary>
        /// <returns>Die Switch-Position.</returns>
        public SwitchPosition GetSwitchPosition() {
            return switchPosition;
        }

        /// <summary>
        /// Setzt das Startdatum für die DateRangeTable.
        /// </summary>
        /// <param name="date">Das neue Startdatum.</param>
        /// <returns>Eine Task, die das Setzen des Datums repräsentiert.</returns>
        public async Task SetSelectedDate(DateOnly date) {
            // Setting the same date skips regeneration and does not notify the registered
            // callbacks.
            if (from == date) {
                return;
            }
            from = date;
            GenerateDateRange();
            await AnnounceDateChange();
        }

        /// <summary>
        /// Setzt die Switch-Position und aktualisiert den Datumsbereich.
        /// </summary>
        /// <param name="switchPosition">Die neue Switch-Position.</param>
        /// <returns>Eine Task, die das Setzen der Switch-Position repräsentiert.</returns>
        public async Task SetSwitchPosition(SwitchPosition switchPosition) {
            // Unlike SetSelectedDate, this always regenerates and notifies, even when the position
            // is unchanged.
            this.switchPosition = switchPosition;
            GenerateDateRange();
            await AnnounceDateChange();
        }

        /// <summary>
        /// Generiert den Datumsbereich basierend auf dem aktuellen Startdatum und der Switch-Position.
        /// </summary>
        private void GenerateDateRange() {
            // The range starts one day before the selected date and includes both ends. Example:
            // from 10 March, Right ("Monat") gives 9 March to 9 April (32 days); Left ("14-Tage")
            // gives 9 March to 23 March (15 days).
            DateOnly dayBegin = from.AddDays(-1);
            // The same list instance is refilled, so callers holding it from GetCurrentDateRange
            // see the new dates.
            dateRange.Clear();

            var endDate = (switchPosition == SwitchPosition.Right) ? dayBegin.AddMonths(1) : dayBegin.AddDays(14);

            for (DateOnly date = dayBegin; date <= endDate; date = date.AddDays(1)) {
                dateRange.Add(date);
            }
        }

        /// <summary>
        /// Benachrichtigt alle registrierten Funktionen über die Änderung des Datumsbereichs.
        /// </summary>
        private async Task AnnounceDateChange() {
            // Callbacks run one after another, shorter ids first, each awaited before the next;
            // ids of equal length keep the dictionary's enumeration order.
            var orderedFunctions = functions
                .OrderBy(x => x.Key.Length)
                .ToList();

            foreach (var function in orderedFunctions) {
                await function.Value(dateRange);
            }
        }

        /// <summary>
        /// Registriert eine Funktion, die beim Auswahl des Datumsbereichs aufgerufen wird.
        /// </summary>
        /// <param name="id">Der eindeutige Bezeichner für die Funktion.</param>
        /// <param name="function">Die Funktion, die aufgerufen werden soll.</param>
        public void AddToEventHandler(string id, Func<List<DateOnly>, Task> function) {
            // Registering an existing id replaces its callback instead of throwing.
            RemoveToEventHandler(id);
            functions.Add(id, function);
        }

        /// <summary>
        /// Entfernt eine registrierte Funktion anhand ihres Bezeichners.
        /// </summary>
        /// <param name="id">Der eindeutige Bezeichner für die zu entfernende Funktion.</param>
        public void RemoveToEventHandler(string id) {
            if (functions.ContainsKey(id)) {
                functions.Remove(id);
            }
        }

        /// <summary>
        /// Entfernt alle registrierten Funktionen.
        /// </summary>
        public void RemoveAllEventHandler() {
            functions.Clear();
        }

        /// <summary>
        /// Setzt die Eigenschaften der Klasse auf ihre Standardwerte zurück.
        /// </summary>
        public void Dispose() {
            // Resets to a fresh state rather than releasing resources, so the instance stays
            // usable; new list instances are created, so lists handed out earlier are no longer
            // updated.
            functions = [];
            dateRange = [];
            from = new DateOnly(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            switchPosition = SwitchPosition.Left;
            GenerateDateRange();
        }
    }
}
