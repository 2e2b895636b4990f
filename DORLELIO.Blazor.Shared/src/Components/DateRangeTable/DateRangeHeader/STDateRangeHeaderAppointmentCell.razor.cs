/*
 * Renders a header cell listing every calendar event that overlaps one date, each as a span with a
 * tooltip showing summary, time span, location and description. The calendar comes in as the
 * cascading value named "Calendar" and the date as a parameter. OnParametersSet caches both and
 * rebuilds the event list only when either one differs, so BuildRenderTree just reads the cached
 * list.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DORLELIO.Shared.Core.DTOs.ScheduleModule.Appointments;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeHeader
{
    public class STDateRangeHeaderAppointmentCell : ComponentBase
    {
        [CascadingParameter(Name = "Calendar")]
        public CalendarDTO Calendar { get; set; } = default!;

        [Parameter]
        public DateOnly Date { get; set; } = default!;

        private CalendarDTO calendar = default!;
        private DateOnly date = default!;

        private List<EventDTO> events = new List<EventDTO>();
        private Guid id = Guid.NewGuid();

        protected override void OnParametersSet()
        {
            // This comparison must run before the cached fields are overwritten below, or it would
            // always find them equal.
            bool needToGetData = date != Date || this.calendar != Calendar;

            date = Date;
            calendar = Calendar;

            if(needToGetData)
            {
                GenerateData();
            }
        }

        private void GenerateData()
        {
            // Clearing first means the cell shows no events when the calendar or its event list is
            // null.
            events.Clear();

            if (Calendar != null && Calendar.Events != null)
            {
                // Only the calendar days are compared and times are ignored. For example, an event
                // from 22:00 on one day to 01:00 two days later shows in the cells of all three
                // days.
                events = Calendar.Events.Where(x => x.Start.Date <= date.ToDateTime(new TimeOnly()) && x.End.Date >= date.ToDateTime(new TimeOnly())).ToList();
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "th");
            builder.AddAttribute(1, "class", "st-daterange-table-header-cell");

            int index = 0;
            foreach (EventDTO calendarEvent in events)
            {
                // The component's Guid plus a running index gives each span an id no other cell
                // uses, which the tooltip below needs as its target.
                string spanId = $"{id}-{index++}";
                builder.OpenElement(2, "span");
                builder.AddAttribute(3, "class", "st-daterange-table-header-cell-appointment");
                builder.AddAttribute(4, "id", spanId);
                builder.AddContent(5, calendarEvent.Summary);
                builder.CloseElement();

                builder.OpenComponent<STTooltip>(6);
                builder.AddAttribute(7, "Placement", TooltipPlacement.Left);
                builder.AddAttribute(8, "TargetId", spanId);
                builder.AddAttribute(9, "TooltipContent", (RenderFragment<STTooltip>)(context => tooltipBuilder =>
                {
                    tooltipBuilder.OpenElement(10, "div");

                    tooltipBuilder.OpenElement(11, "div");
                    tooltipBuilder.AddAttribute(12, "class", "appointmentTipName");
                    tooltipBuilder.AddContent(13, calendarEvent.Summary);
                    tooltipBuilder.CloseElement();

                    tooltipBuilder.OpenElement(14, "div");
                    tooltipBuilder.AddContent(15, calendarEvent.Start.ToString("g"));
                    tooltipBuilder.AddContent(16, " - ");
                    // For a same-day event only the end time is shown after the full start date
                    // and time. A multi-day event shows the full end date and time as well.
                    tooltipBuilder.AddContent(17, calendarEvent.Start.Date == calendarEvent.End.Date ? calendarEvent.End.ToString("t") : calendarEvent.End.ToString("g"));
                    tooltipBuilder.CloseElement();

                    tooltipBuilder.OpenElement(18, "div");
                    tooltipBuilder.AddContent(19, calendarEvent.Location);
                    tooltipBuilder.CloseElement();

                    tooltipBuilder.OpenElement(20, "div");
                    tooltipBuilder.AddContent(21, calendarEvent.Description);
                    tooltipBuilder.CloseElement();

                    tooltipBuilder.CloseElement();
                }));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }
    }
}
