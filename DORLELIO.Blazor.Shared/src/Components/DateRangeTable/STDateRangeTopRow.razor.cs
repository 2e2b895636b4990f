/*
 * Renders the control strip above the date-range grid: year and month buttons that set the
 * selected date, an optional 14-day/month switch, optional extra content, and a wrench button that
 * opens a tooltip form for row height and font size. Date and switch changes are sent to the
 * injected organizer service and are not stored locally. The component learns the result when the
 * service calls DateRangeChanged, which rereads the selected date and switch position and
 * re-renders. Settings edits go straight into the supplied DateRangeTableSettings instance. They
 * are pushed to the parent through DateRangeTableSettingsChanged on apply or reset.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using Galbelix.Blazor.Components.GalbelixComponents.Button;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;
using Galbelix.Components.Number;
using System.Globalization;
using System.Linq.Expressions;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable
{
    public class STDateRangeTopRow:ComponentBase,IDisposable
    {
        /// <summary>
        /// Registration key for the service handler. It is also the element id that links the
        /// wrench button to its tooltip.
        /// </summary>
        private Guid id = Guid.NewGuid();
        private List<int> availableYears { get; set; }
        private List<int> availableMonths { get; set; }
        [Inject] private IDateRangeTableDateOrganizierService dateRangeTableDateOrganizierService { get; set; }
        [Parameter] public bool CanAdjustRange {  get; set; }
        /// <summary>
        /// Mirror of the service's selected date. Button highlighting comes from it, and so do the
        /// month kept by ChangeYear and the year used by ChangeMonth.
        /// </summary>
        private DateOnly selectedDate { get; set; }
        private SwitchPosition switchPosition { get; set; }
        [Parameter] public DateRangeTableSettings? DateRangeTableSettings { get; set; }
        [Parameter] public EventCallback<DateRangeTableSettings> DateRangeTableSettingsChanged { get; set; }
        [Parameter]public RenderFragment AdditonalTopRowChildContent { get; set; }
        /// <summary>
        /// Two-way bound to the settings tooltip. Apply and reset set it to false to close the
        /// tooltip.
        /// </summary>
        private Boolean visible = false;
        protected override void OnInitialized()
        {
            dateRangeTableDateOrganizierService.AddToEventHandler(id.ToString(), DateRangeChanged);
            selectedDate = dateRangeTableDateOrganizierService.GetSelectedDate();
            switchPosition = dateRangeTableDateOrganizierService.GetSwitchPosition();

            availableYears = new();
            availableMonths = new();

            // Offers last year through two years ahead, giving four year buttons. They are
            // computed once from local time, so the list does not move if the component stays
            // alive across a new year.
            var minYear = DateTime.Now.AddYears(-1).Year;
            var maxYear = minYear + 3;
            for (int i = minYear; i <= maxYear; i++)
            {
                availableYears.Add(i);
            }
            for (int i = 1; i <= 12; i++)
            {
                availableMonths.Add(i);
            }
        }
        /// <summary>
        /// The parameter shadows the field. The field changes only when the service reports back
        /// through DateRangeChanged.
        /// </summary>
        private async Task SwitchRange(SwitchPosition switchPosition)
        {
            await dateRangeTableDateOrganizierService.SetSwitchPosition(switchPosition);
        }
        private async Task ChangeYear(int year)
        {
            // Keeps the selected month and snaps to its first day.
            await dateRangeTableDateOrganizierService.SetSelectedDate(new DateOnly(year,selectedDate.Month,1));
        }
        private async Task ChangeMonth(int month)
        {
            DateOnly newDate;
            // A month already past in the current year is taken as that month next year. For
            // example, with now in May and the current year selected, clicking March selects March
            // 1 of next year, while clicking July stays in this year. With any other year
            // selected, the year is kept.
            if (month < DateTime.Now.Month && selectedDate.Year== DateTime.Now.Year)
            {
                newDate= new DateOnly(selectedDate.Year+1, month, 1);
            }
            else
            {
                newDate= new DateOnly(selectedDate.Year, month, 1);
            }
            await dateRangeTableDateOrganizierService.SetSelectedDate(newDate);
        }
        /// <summary>
        /// The passed range is ignored; only the selected date and switch position are read back
        /// from the service.
        /// </summary>
        private Task DateRangeChanged(List<DateOnly> args)
        {
            selectedDate = dateRangeTableDateOrganizierService.GetSelectedDate();
            switchPosition = dateRangeTableDateOrganizierService.GetSwitchPosition();
            StateHasChanged();
            return Task.CompletedTask;
        }
        private async Task UpdateSettignsAsync()
        {
            // Closes the tooltip and re-renders before notifying the parent. The parent receives
            // the same settings instance that the inputs already edited in place.
            visible = false;
            StateHasChanged();
            if (DateRangeTableSettingsChanged.HasDelegate)
            {
                await DateRangeTableSettingsChanged.InvokeAsync(DateRangeTableSettings);
            }
        }
        private async Task ResetSettignsAsync()
        {
            // Writes 5 to both values directly on the shared instance, then closes the tooltip and
            // notifies the parent like the apply path.
            DateRangeTableSettings.RowHeight = 5;
            DateRangeTableSettings.FontSize = 5;
            visible = false;
            StateHasChanged();
            if (DateRangeTableSettingsChanged.HasDelegate)
            {
                await DateRangeTableSettingsChanged.InvokeAsync(DateRangeTableSettings);
            }
        }
        public void Dispose()
        {
            // Removes only this component's handler, keyed by the id used at registration.
            dateRangeTableDateOrganizierService.RemoveToEventHandler(id.ToString());
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "st-daterange-top-row");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "st-daterange-top-row-year");
            // The foreach variable is fresh on each iteration, so each button's lambda captures
            // its own year.
            foreach (var year in availableYears)
            {
                builder.OpenComponent<STButton>(4);
                builder.AddAttribute(5, "Label", year.ToString());
                builder.AddAttribute(6, "CssClass", "btn btn-outline-blue btn-small " + (selectedDate.Year == year ? "btn-white active" : ""));
                builder.AddAttribute(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeYear(year)));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "st-daterange-top-row-month");
            foreach (var month in availableMonths)
            {
                builder.OpenComponent<STButton>(10);
                // Month labels use the current culture's abbreviated names.
                builder.AddAttribute(11, "Label", DateTimeFormatInfo.CurrentInfo.GetAbbreviatedMonthName(month));
                builder.AddAttribute(12, "CssClass", "btn btn-outline-blue btn-small " + (selectedDate.Month == month ? "btn-white active" : ""));
                builder.AddAttribute(13, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ChangeMonth(month)));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "st-daterange-top-row-settings");
            if (CanAdjustRange)
            {
                // Left is the 14-day side and Right the month side. A new value goes to
                // SwitchRange, and the switch shows the service's value once DateRangeChanged has
                // run.
                builder.OpenComponent<SwitchButton>(16);
                builder.AddAttribute(17, "CssClass", "monthSwitchBtn");
                builder.AddAttribute(18, "CssStyle", "width:124px;");
                builder.AddAttribute(19, "LabelLeft", "14-Tage");
                builder.AddAttribute(20, "LabelRight", "Monat");
                builder.AddAttribute(21, "Value", switchPosition);
                builder.AddAttribute(22, "ValueChanged", EventCallback.Factory.Create<SwitchPosition>(this, SwitchRange));
                builder.AddAttribute(23, "ValueExpression", (Expression<Func<SwitchPosition>>)(() => switchPosition));
                builder.CloseComponent();
            }
            if (AdditonalTopRowChildContent != null)
            {
                builder.AddContent(24, AdditonalTopRowChildContent);
            }
            // The settings button and its form appear only when a settings instance was supplied.
            if (DateRangeTableSettings != null)
            {
                builder.OpenComponent<STButton>(25);
                // Same id as the TargetId below, which anchors the click-triggered tooltip to this
                // button.
                builder.AddAttribute(26, "Id", id.ToString());
                builder.AddAttribute(27, "CssClass", "btn btn-white btn-round d-flex-center justify-content-center btn-small fa-solid fa-wrench");
                builder.AddAttribute(28, "CssStyle", "font-size: 1.4rem !important;margin-left: 0.5rem;");
                builder.CloseComponent();

                // The EditForm gives the number inputs an EditContext over the settings instance
                // for their ValueExpression bindings.
                builder.OpenComponent<EditForm>(29);
                builder.AddAttribute(30, "Model", (object)DateRangeTableSettings);
                builder.AddAttribute(31, "ChildContent", (RenderFragment<EditContext>)(context => formBuilder =>
                {
                    formBuilder.OpenComponent<STTooltip>(32);
                    formBuilder.AddAttribute(33, "TargetId", id.ToString());
                    formBuilder.AddAttribute(34, "Trigger", TooltipTrigger.Click);
                    formBuilder.AddAttribute(35, "Interactive", true);
                    formBuilder.AddAttribute(36, "Placement", TooltipPlacement.Bottom);
                    formBuilder.AddAttribute(37, "Visible", visible);
                    formBuilder.AddAttribute(38, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => visible = value));
                    formBuilder.AddAttribute(39, "TooltipContent", (RenderFragment<STTooltip>)(tooltip => contentBuilder =>
                    {
                        contentBuilder.OpenElement(40, "div");
                        contentBuilder.AddAttribute(41, "class", "grid-container-1");

                        // Both inputs accept 1 to 10 and write each change straight into the
                        // settings object. The grid shows a change only after the parent
                        // re-renders, which apply or reset triggers.
                        contentBuilder.OpenComponent<STNumberInput<int>>(42);
                        contentBuilder.AddAttribute(43, "MinValue", (int?)1);
                        contentBuilder.AddAttribute(44, "MaxValue", (int?)10);
                        contentBuilder.AddAttribute(45, "Label", "Zeilenhöhe");
                        contentBuilder.AddAttribute(46, "Value", DateRangeTableSettings.RowHeight);
                        contentBuilder.AddAttribute(47, "ValueChanged", EventCallback.Factory.Create<int>(this, value => DateRangeTableSettings.RowHeight = value));
                        contentBuilder.AddAttribute(48, "ValueExpression", (Expression<Func<int>>)(() => DateRangeTableSettings.RowHeight));
                        contentBuilder.CloseComponent();

                        contentBuilder.OpenComponent<STNumberInput<int>>(49);
                        contentBuilder.AddAttribute(50, "MinValue", (int?)1);
                        contentBuilder.AddAttribute(51, "MaxValue", (int?)10);
                        contentBuilder.AddAttribute(52, "Label", "Schriftgröße");
                        contentBuilder.AddAttribute(53, "Value", DateRangeTableSettings.FontSize);
                        contentBuilder.AddAttribute(54, "ValueChanged", EventCallback.Factory.Create<int>(this, value => DateRangeTableSettings.FontSize = value));
                        contentBuilder.AddAttribute(55, "ValueExpression", (Expression<Func<int>>)(() => DateRangeTableSettings.FontSize));
                        contentBuilder.CloseComponent();

                        // Apply and reset both close the tooltip and hand the settings to the
                        // parent; reset first overwrites both values.
                        contentBuilder.OpenComponent<STButton>(56);
                        contentBuilder.AddAttribute(57, "CssClass", "btn st-button btn-whiteblue");
                        contentBuilder.AddAttribute(58, "Label", "Übernehmen");
                        contentBuilder.AddAttribute(59, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, UpdateSettignsAsync));
                        contentBuilder.CloseComponent();

                        contentBuilder.OpenComponent<STButton>(60);
                        contentBuilder.AddAttribute(61, "CssClass", "btn st-button btn btn-whiteblue");
                        contentBuilder.AddAttribute(62, "Label", "Zurücksetzen");
                        contentBuilder.AddAttribute(63, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetSettignsAsync));
                        contentBuilder.CloseComponent();

                        contentBuilder.CloseElement();
                    }));
                    formBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
