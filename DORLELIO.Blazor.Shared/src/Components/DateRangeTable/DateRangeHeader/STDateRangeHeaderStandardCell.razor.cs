using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using System.Globalization;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeHeader
{
    /// <summary>
    /// ST daterange header component with the functionality of a standard cell.
    /// </summary>
    public class STDateRangeHeaderCell : ComponentBase
    {
        /// <summary>
        /// Holds the daterange table date organizier service
        /// </summary>
        [Inject]
        private IDateRangeTableDateOrganizierService dateRangeTableDateOrganizierService { get; set; } = default!;

        /// <summary>
        /// Holds teh current culture info (calendar informations)
        /// </summary>
        private CultureInfo culure = CultureInfo.CurrentCulture;

        /// <summary>
        /// The date displayed by the cell
        /// </summary>
        [Parameter]
        public DateOnly Date { get; set; } = default!;

        /// <summary>
        /// Background css class for the current date
        /// </summary>
        private string currentDateClass = "";

        /// <summary>
        /// Holds the current week information
        /// </summary>
        private string currentWeekValue = "";

        /// <summary>
        /// Holds the weekend css class
        /// </summary>
        private string isWeekendClass = "";

        /// <summary>
        /// Holds the background color of the calendar cell.
        /// </summary>
        private string cellBackgroundColor = string.Empty;

        /// <summary>
        /// Cached date
        /// </summary>
        private DateOnly date = default!;
        
        /// <summary>
        /// Decides if data generation is necessary and then generates the neccessary data
        /// </summary>
        protected override void OnParametersSet()
        {
            // Data is regenerated only when the date changes. The today marker and weekend colour
            // are therefore fixed at that point and are not refreshed by the clock passing
            // midnight.
            if (date != Date)
            {
                date = Date;
                GenerateData();
            }
        }

        /// <summary>
        /// Generates all neccessary data
        /// </summary>
        private void GenerateData()
        {
            // The comparison uses local time.
            if (Date.Day == DateTime.Now.Day && Date.Month == DateTime.Now.Month && Date.Year == DateTime.Now.Year)
            {
                currentDateClass = "st-daterange-table-header-cell-kw-current-date";
            }
            else
            {
                currentDateClass = "";
            }

            // The week number appears only on Mondays, marking where each week starts in the
            // header, whatever the culture's FirstDayOfWeek is. The number itself follows the
            // current culture's CalendarWeekRule and FirstDayOfWeek.
            if (Date.DayOfWeek == DayOfWeek.Monday)
            {
                currentWeekValue = $"KW{culure.Calendar.GetWeekOfYear(Date.ToDateTime(new TimeOnly()), culure.DateTimeFormat.CalendarWeekRule, culure.DateTimeFormat.FirstDayOfWeek)}";
            }
            else
            {
                currentWeekValue = "";
            }

            if (Date.DayOfWeek == DayOfWeek.Saturday || Date.DayOfWeek == DayOfWeek.Sunday)
            {
                isWeekendClass = "st-daterange-table-header-cell-weekend";
                // Falls back to a fixed colour when the service, its setting or the setting's
                // value is null.
                cellBackgroundColor = dateRangeTableDateOrganizierService?.DateRangeTableSetting?.WeekendBackroundColor ?? "#ebf1f3";
            }
            else
            {
                cellBackgroundColor = "";
                isWeekendClass = "";
            }
        }

        private void OnClick()
        {
            // Clicking a day header makes that day the selected date in the shared service.
            dateRangeTableDateOrganizierService.SetSelectedDate(Date);
        }

        /// <summary>
        /// Renders the header cell with calendar week, day of week, day and month.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "th");
            builder.AddAttribute(1, "class", "st-daterange-table-header-cell");
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "st-daterange-table-header-cell-wrapper");

            builder.OpenElement(5, "div");
            // Both modifier classes are always concatenated, so empty ones leave only extra
            // spaces.
            builder.AddAttribute(6, "class", "st-daterange-table-header-cell-kw " + currentDateClass + " " + isWeekendClass);
            // With an empty colour the declaration has no value, and the browser ignores it.
            builder.AddAttribute(7, "style", "background-color : " + cellBackgroundColor);
            builder.AddContent(8, currentWeekValue);
            builder.CloseElement();

            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "class", "st-daterange-table-header-cell-day-of-week " + isWeekendClass);
            // "ddd" gives the abbreviated weekday name of the current culture.
            builder.AddContent(11, Date.ToString("ddd"));
            builder.CloseElement();

            builder.OpenElement(12, "span");
            builder.AddAttribute(13, "class", "st-daterange-table-header-cell-day " + isWeekendClass);
            builder.AddContent(14, Date.ToString("dd."));
            builder.CloseElement();

            builder.OpenElement(15, "span");
            builder.AddAttribute(16, "class", "st-daterange-table-header-cell-month " + isWeekendClass);
            builder.AddContent(17, Date.ToString("MM."));
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
