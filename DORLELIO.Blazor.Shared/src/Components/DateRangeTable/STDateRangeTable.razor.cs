/*
 * Renders a date-range grid as a component built in code: a style block of CSS cell variables, a
 * top row of range controls, a header with one cell per date, an optional calendar row, and a body
 * of rows and row groups. The dates and switch position come from the injected date organizer
 * service, which calls back into DateRangeChanged; each callback replaces the local date list and
 * re-renders. Layout settings live in one DateRangeTableSettings instance that is handed to both
 * the service and the top row.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody;
using DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeHeader;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using Galbelix.Blazor.Enums;
using DORLELIO.Shared.Core.DTOs.ScheduleModule.Appointments;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable
{
    public class STDateRangeTable:ComponentBase,IDisposable
    {
        /// <summary>
        /// Per-instance key under which the range handler is registered in OnInitialized and
        /// removed in Dispose, so each table's registration can be removed on its own.
        /// </summary>
        private Guid id=Guid.NewGuid();
        [Inject] private IDateRangeTableDateOrganizierService dateRangeTableDateOrganizierService { get; set; }
        [Inject] private IDateRangeTableSelectOrganizierService dateRangeTableSelectOrganizierService { get; set; }
        [Parameter] public List<IDateRangeTableRow> RowsDefinitions {  get; set; }
        [Parameter] public bool CanAdjustRange {  get; set; }
        [Parameter] public bool ShowCalendar { get; set; }
        [Parameter] public CalendarDTO? Calendar { get; set; }
        [Parameter] public RenderFragment? AdditonalTopRowChildContent { get; set; }
        [Parameter] public RenderFragment? AdditionalFilterContent { get; set; }
        /// <summary>
        /// Created in OnInitialized and given to both the service and the top row. The top row's
        /// settings callback can replace it, and the next render then uses the new values.
        /// </summary>
        private DateRangeTableSettings dateRangeTableSettings { get; set; }
        /// <summary>
        /// Property to keep the the date range as a list of dates
        /// </summary>
        private List<DateOnly> dateRange {  get; set; }
        /// <summary>
        /// Cached copy of the service's switch position. It is refreshed only in DateRangeChanged
        /// and decides which column width the style block emits.
        /// </summary>
        private SwitchPosition switchPosition { get; set; }
        protected override void OnInitialized()
        {
            dateRangeTableSettings = new DateRangeTableSettings();


            dateRangeTableDateOrganizierService.AddToEventHandler(id.ToString(), DateRangeChanged);
            // Pulls the current range once by hand so dateRange is set before the first render,
            // which loops over it without a null check.
            DateRangeChanged(dateRangeTableDateOrganizierService.GetCurrentDateRange());
            dateRangeTableDateOrganizierService.DateRangeTableSetting = dateRangeTableSettings;
        }
        /// <summary>
        /// Handler for the service's range event. It stores the new list, rereads the switch
        /// position and schedules a re-render, and it finishes synchronously.
        /// </summary>
        private Task DateRangeChanged(List<DateOnly> args)
        {
            dateRange = args; 
            switchPosition = dateRangeTableDateOrganizierService.GetSwitchPosition();
            StateHasChanged();
            return Task.CompletedTask;
        }

        public void Dispose()
        {

            // Uses the same id string as the registration in OnInitialized.
            dateRangeTableDateOrganizierService.RemoveToEventHandler(id.ToString());
            dateRangeTableDateOrganizierService.Dispose();
            dateRangeTableSelectOrganizierService.Dispose();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // SwitchPosition.Right is the "Monat" side of the switch in the top row, so it gets
            // the full-month column width.
            var cellWidth = switchPosition == SwitchPosition.Right
                ? $"{dateRangeTableSettings.ColumnWidthFullMonth}px"
                : $"{dateRangeTableSettings.ColumnWidthHalfMonth}px";

            // The sizes are declared as custom properties on :root, so they apply to the whole
            // page rather than only this table. They are rewritten on every render, so a new
            // switch position or new settings take effect on the next render.
            builder.OpenElement(0, "style");
            builder.AddContent(1, $":root {{ --cell-width: {cellWidth}; --cell-height: {dateRangeTableSettings.GetRowHeight}px; --cell-fontSize: {dateRangeTableSettings.GetFontSize}px; }}");
            builder.CloseElement();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "style", "display: initial;");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "st-daterange-wrapper");

            builder.OpenComponent<STDateRangeTopRow>(6);
            builder.AddAttribute(7, "CanAdjustRange", CanAdjustRange);
            builder.AddAttribute(8, "AdditonalTopRowChildContent", AdditonalTopRowChildContent);
            builder.AddAttribute(9, "DateRangeTableSettings", dateRangeTableSettings);
            // The callback is created with this component as receiver, so invoking it from the top
            // row both replaces the settings and re-renders this table with the new CSS values.
            builder.AddAttribute(10, "DateRangeTableSettingsChanged",
                EventCallback.Factory.Create<DateRangeTableSettings>(this, value => dateRangeTableSettings = value));
            builder.CloseComponent();

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "st-daterange-table-wrapper");
            builder.OpenElement(13, "table");
            builder.AddAttribute(14, "class", "st-daterange-table");

            builder.OpenElement(15, "thead");
            builder.AddAttribute(16, "class", "st-daterange-table-header");
            builder.OpenElement(17, "tr");
            builder.AddAttribute(18, "class", "st-daterange-table-header-row");
            builder.OpenComponent<STDateRangeHeaderActions>(19);
            builder.CloseComponent();
            // One header cell per date follows the actions cell. The sequence numbers are reused
            // on each iteration, so cells are matched by position when the tree is diffed.
            foreach (var date in dateRange)
            {
                builder.OpenComponent<STDateRangeHeaderCell>(20);
                builder.AddAttribute(21, "Date", date);
                builder.CloseComponent();
            }
            builder.CloseElement();

            if (ShowCalendar)
            {
                builder.OpenElement(22, "tr");
                // Cascades Calendar under the name "Calendar" to the appointment cells below it. A
                // null Calendar is passed on as null.
                builder.OpenComponent<CascadingValue<CalendarDTO>>(23);
                builder.AddAttribute(24, "Value", Calendar);
                builder.AddAttribute(25, "Name", "Calendar");
                builder.AddAttribute(26, "ChildContent", (RenderFragment)(calendarBuilder =>
                {
                    // The empty placeholder fills the slot of the actions cell above, keeping the
                    // appointment cells under their date columns.
                    calendarBuilder.AddMarkupContent(27, "<th class=\"st-daterange-table-header-cell-placeholder\"></th>");
                    foreach (var date in dateRange)
                    {
                        calendarBuilder.OpenComponent<STDateRangeHeaderAppointmentCell>(28);
                        calendarBuilder.AddAttribute(29, "Date", date);
                        calendarBuilder.CloseComponent();
                    }
                }));
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(30, "tbody");
            builder.AddAttribute(31, "class", "st-daterange-table-body");
            // Filter content goes inside tbody ahead of all rows.
            if (AdditionalFilterContent != null)
            {
                builder.AddContent(32, AdditionalFilterContent);
            }
            foreach (var row in RowsDefinitions)
            {
                // Plain rows and row groups each get their own component. An entry of any other
                // IDateRangeTableRow type renders nothing.
                if (row is DateRangeTableRowDefinition rowDefinition)
                {
                    builder.OpenComponent<STDateRangeRow>(33);
                    builder.AddAttribute(34, "Row", rowDefinition);
                    builder.CloseComponent();
                }
                else if (row is DateRangeTableRowGroupDefinition rowGroupDefinition)
                {
                    builder.OpenComponent<STDateRangeRowGroup>(35);
                    builder.AddAttribute(36, "RowGroup", rowGroupDefinition);
                    builder.CloseComponent();
                }
            }
            builder.CloseElement();

            // Closes, in order, the table, the table wrapper, the st-daterange-wrapper div and the
            // outer div.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
