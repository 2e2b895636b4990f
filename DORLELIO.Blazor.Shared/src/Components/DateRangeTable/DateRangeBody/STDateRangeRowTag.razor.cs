/*
 * Draws one info tag as a bar inside a date-range table cell, stretched across the days the tag
 * covers. Width, offset and corner rounding depend on whether the tag starts before the visible
 * range or ends after it. OnParametersSet recomputes only when the CellState or
 * DateRangeTableInfoTag parameter changes; GenerateData then reads the visible dates from the date
 * organiser service, runs CalcRowSpan and, for out-of-order tags, takes the background colour from
 * the cascaded ReservationSettings. While the tag is hovered and no drag is active, a tooltip
 * repeats the tag text. For out-of-order tags, a right-click opens a context menu that either
 * navigates to the edit page or, after a yes/no prompt, deletes the tag through the cascaded
 * callback.
 */
using BlazorContextMenu;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Enums.DateRangeTable;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody
{
    public class STDateRangeRowTag : ComponentBase
    {
        /// <summary>
        /// Per-instance DOM id of the bar, which the hover tooltip also uses as its target.
        /// </summary>
        private Guid id = Guid.NewGuid();
        /// <summary>
        /// Per-instance menu id that links ShowMenu to the ContextMenu rendered below.
        /// </summary>
        private string contextMenuId = Guid.NewGuid().ToString();
        /// <summary>
        /// Last received parameters, kept so OnParametersSet can tell whether to recalculate.
        /// </summary>
        private DateRangeTableCellState cellState;
        private DateRangeTableInfoTag dateRangeTableInfoTag;
        /// <summary>
        /// Visible dates; CalcRowSpan calls Min and Max on it, which throw if the list is empty.
        /// </summary>
        private List<DateOnly> dateRange;
        private int rowSpan = 1;
        /// <summary>
        /// Default style fragments; CalcRowSpan overwrites all of them on the first GenerateData.
        /// </summary>
        private string left = "left:calc(var(--cell-width) / 2 + 1px)";
        private string width = "width:calc(var(--cell-width) * 0 - 2px);";
        private string background = "";
        private string border = "25px;";
        private bool isMouseOver = false;

        [Inject] private IDateRangeTableDateOrganizierService dateRangeTableDateOrganizierService { get; set; }
        [Inject] private IDateRangeTableReservationOrganizerService dateRangeTableReservationOrganizerService { get; set; }
        [Inject] private IInternalNavigationManager internalNavigationManager { get; set; }
        [Inject] private IBlazorContextMenuService blazorContextMenuService { get; set; }
        [Inject] private IDialogService dialogService { get; set; }

        [Parameter]
        public DateRangeTableCellState CellState { get; set; }
        [Parameter]
        public DateRangeTableRowDefinition RowDefinition { get; set; }
        [Parameter]
        public DateRangeTableInfoTag DateRangeTableInfoTag { get; set; }
        [CascadingParameter(Name = "OnDeleteOutOfOrder")]
        public Func<Guid, Task> OnDeleteOutOfOrder { get; set; }
        [CascadingParameter]
        public List<ReservationSettingsDTO> ReservationSettings { get; set; }

        protected override void OnParametersSet()
        {
            // Uses the types' != comparison, so a parent re-render that passes the same objects
            // skips the recalculation.
            var generateData = this.cellState != CellState || this.dateRangeTableInfoTag != DateRangeTableInfoTag;

            this.cellState = CellState;
            this.dateRangeTableInfoTag = DateRangeTableInfoTag;

            if (generateData)
            {
                GenerateData();
            }
        }

        private void GenerateData()
        {
            rowSpan = 0;

            dateRange = dateRangeTableDateOrganizierService.GetCurrentDateRange();

            CalcRowSpan(CellState.Date, DateRangeTableInfoTag.From, DateRangeTableInfoTag.Until);


            if (dateRangeTableInfoTag.InfoTagType == InfoTagType.OutOfOrder)
            {
                // Settings are matched by the enum names of the category and identifier, compared
                // as strings.
                var outOfOrderColor = ReservationSettings.FirstOrDefault(x => x.Category == ReservationSettingCategory.ReservationRoomStatusColor.ToString() && x.Identifier == ReservationSettingIdentifier.OutOfOrderColor.ToString());

                if (outOfOrderColor is not null)
                {
                    // The colour value follows a '#' and is marked !important so it takes
                    // precedence over other background rules in the cascade.
                    background = $"background: #{outOfOrderColor.Value} !important;";
                }
                else
                {
                    background = $"";
                }
            }
            else
            {
                background = $"";
            }
        }

        private async Task OpenMenuAsync(MouseEventArgs args)
        {
            // InfoTagType OutOfOrder
            if (dateRangeTableInfoTag.InfoTagType == InfoTagType.OutOfOrder)
            {
                // Pointer coordinates arrive as doubles and are truncated to whole pixels.
                await blazorContextMenuService.ShowMenu(contextMenuId, (int)args.ClientX, (int)args.ClientY);
            }
        }

        private async Task DeleteOutOfOrderAsync()
        {
            if (await dialogService.ShowYesNoPromptAsync("Achtung", $"Wollen sie diese Out of order wirklich löschen?." +
                                                                    $" Damit werden alle dazugehörigen ebenfalls gelöscht."))
            {
                // The callback runs only after a yes answer; a null DataId is passed as
                // Guid.Empty.
                await OnDeleteOutOfOrder?.Invoke(dateRangeTableInfoTag.DataId.GetValueOrDefault());
            }
        }

        private void NavigateToOutOfOrder()
        {
            internalNavigationManager.NavigateTo($"/MasterData/OutOfOrder/Edit/{dateRangeTableInfoTag.DataId.ToString()}");
        }

        /// <summary>
        /// For visible dates 1–7, a tag from day 3 to day 5 in the day-3 cell gives rowSpan 2 and
        /// takes the last branch: the bar starts mid-cell and is two cells wide, ending mid-cell on
        /// day 5. A tag from before day 1 until day 10, drawn in the day-1 cell, gets
        /// fixedDeparture day 8 and rowSpan 7, filling seven whole cells with square corners.
        /// </summary>
        private void CalcRowSpan(DateOnly currentCellDate, DateOnly arrival, DateOnly departure)
        {
            // Cap departure to the end of the date range, it's going to be displayed up to the last date + 1
            var fixedDeparture = departure > dateRange.Max()
                ? dateRange.Max().AddDays(1)
                : departure;

            // Only a tag drawn in the first visible column that started earlier counts from that
            // column; otherwise the span counts from arrival.
            if (currentCellDate == dateRange.Min() && arrival < currentCellDate)
            {
                rowSpan = fixedDeparture.DayNumber - currentCellDate.DayNumber;
            }
            else
            {
                rowSpan = fixedDeparture.DayNumber - arrival.DayNumber;
            }

            // A tag whose departure equals its start still spans one cell.
            if (rowSpan == 0)
            {
                rowSpan = 1;
            }

            if (arrival < currentCellDate && departure > dateRange.Max())
            {
                left = "left:0px;";
                width = $"width:calc(var(--cell-width) * {rowSpan});";
                border = "border-radius: 0;";
            }
            else if (arrival < currentCellDate)
            {
                left = "left:0px;";
                // The number is spliced into text, so rowSpan 3 gives "3.5" cells, which reaches
                // the middle of the departure cell.
                width = $"width:calc(var(--cell-width) * {rowSpan}.5 - 1px);";
                border = "border-radius: 0 25px 25px 0;";
            }
            else if (departure > dateRange.Max())
            {
                left = "left:calc(var(--cell-width) / 2 + 1px);";
                // The bar starts mid-cell and runs flush to the right edge of the last visible
                // column.
                width = $"width:calc(var(--cell-width) * ({rowSpan} - 0.5) - 1px); ";
                border = "border-radius: 25px 0 0 25px;";
            }
            else
            {
                left = "left:calc(var(--cell-width) / 2 + 1px);";
                width = $"width:calc(var(--cell-width) * {rowSpan} - 2px);";
                border = "border-radius: 25px;";
            }
        }

        private void ToggleIsMouseOver(bool value)
        {
            this.isMouseOver = value;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", id.ToString());
            builder.AddAttribute(2, "onmouseenter", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleIsMouseOver(true)));
            builder.AddAttribute(3, "onmouseleave", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleIsMouseOver(false)));
            builder.AddAttribute(4, "oncontextmenu", EventCallback.Factory.Create<MouseEventArgs>(this, OpenMenuAsync));
            // Suppresses the browser's own context menu so only the component's menu appears.
            builder.AddEventPreventDefaultAttribute(5, "oncontextmenu", true);
            // The tag type's name is added as a CSS class so each type can be styled separately.
            builder.AddAttribute(6, "class", $"st-daterange-table-body-cell-tag {DateRangeTableInfoTag.InfoTagType}");
            builder.AddAttribute(7, "style", $"{width} {left} {border} {background}");
            builder.AddAttribute(8, "b-i0unb5jx3x");
            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "b-i0unb5jx3x");
            builder.AddContent(11, DateRangeTableInfoTag.Text);
            builder.CloseElement();
            builder.CloseElement();

            // The tooltip exists in the render tree only while the bar is hovered and no drag is
            // in progress.
            if (!dateRangeTableReservationOrganizerService.IsDragModeActive && isMouseOver)
            {
                builder.OpenComponent<STTooltip>(12);
                builder.AddAttribute(13, "TargetId", id.ToString());
                builder.AddAttribute(14, "Theme", "reservation");
                builder.AddAttribute(15, "TooltipContent", (RenderFragment<STTooltip>)(context => tooltipBuilder =>
                {
                    tooltipBuilder.OpenElement(16, "span");
                    tooltipBuilder.AddAttribute(17, "b-i0unb5jx3x");
                    tooltipBuilder.AddContent(18, DateRangeTableInfoTag.Text);
                    tooltipBuilder.CloseElement();
                }));
                builder.CloseComponent();
            }

            // The menu is rendered only for out-of-order tags, matching the check in
            // OpenMenuAsync.
            if (DateRangeTableInfoTag.InfoTagType == InfoTagType.OutOfOrder)
            {
                builder.OpenComponent<ContextMenu>(19);
                builder.AddAttribute(20, "Id", contextMenuId);
                builder.AddAttribute(21, "ChildContent", (RenderFragment<MenuRenderingContext>)(context => menuBuilder =>
                {
                    menuBuilder.OpenComponent<Item>(22);
                    menuBuilder.AddAttribute(23, "OnClick", EventCallback.Factory.Create<ItemClickEventArgs>(this, NavigateToOutOfOrder));
                    menuBuilder.AddAttribute(24, "ChildContent", (RenderFragment)(itemBuilder => itemBuilder.AddContent(25, "Out of Order bearbeiten")));
                    menuBuilder.CloseComponent();
                    menuBuilder.AddMarkupContent(26, "\r\n        ");
                    menuBuilder.OpenComponent<Item>(27);
                    menuBuilder.AddAttribute(28, "OnClick", EventCallback.Factory.Create<ItemClickEventArgs>(this, DeleteOutOfOrderAsync));
                    menuBuilder.AddAttribute(29, "ChildContent", (RenderFragment)(itemBuilder => itemBuilder.AddMarkupContent(30, "Out of Order löschen")));
                    menuBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }
        }
    }
}
