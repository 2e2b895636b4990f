/*
 * Draws one reservation as a bar across day cells, with an arrival drag handle, a departure drag
 * handle, a context menu and a details tooltip. OnParametersSet calls GenerateData only when a new
 * CellState or ReservationRoom instance arrives. GenerateData sets the status CSS class, fetches
 * the visible date range, computes span and position through CalcRowSpan, resolves colour
 * overrides and builds the second-line text. A mouse-down on a handle or on the body subscribes to
 * the reservation organizer service's drag events and starts a drag. State events update
 * dayOffset, rowOffset and the span; end events send a ReservationUpdateDTO to
 * RowDefinition.OnBookingChangedAction and detach the handlers. BuildRenderTree reads the shared
 * style fields on every render, so CalcRowSpan must have run after dateRange was set.
 */
using BlazorContextMenu;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Blazor.Shared.Enums.DateRangeTable;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Interfaces.DateRangeTable;
using DORLELIO.Blazor.Shared.Models;
using DORLELIO.Blazor.Shared.Models.DateRangeTable;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Devices;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.DTOs.ReservationModule.Reservations;
using DORLELIO.Shared.Core.Enums.MasterDataModule.ReservationSettings;
using DORLELIO.Shared.Core.Enums.ReservationModule;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Models.Permissions;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.DateRangeBody
{
    /// <summary>
    /// Derives directly from ComponentBase and builds its markup in code, so every element and
    /// attribute comes from BuildRenderTree and the helper render methods further down.
    /// </summary>
    public class STDateRangeRowReservation : ComponentBase
    {
        #region ReservationSettings

        /// <summary>
        /// Cascaded from an ancestor and may be null; in that case no status colours are looked up
        /// and the second-line text is not rebuilt.
        /// </summary>
        [CascadingParameter] public List<ReservationSettingsDTO> ReservationSettings { get; set; }

        /// <summary>
        /// Keeps only settings whose Category is the status enum's type name followed by "Color",
        /// i.e. "ReservationRoomStatusColor". It is null when no settings are cascaded, and it is
        /// re-evaluated on each access because it is an expression-bodied property.
        /// </summary>
        IEnumerable<ReservationSettingsDTO> themes => ReservationSettings?.Where(x => x.Category.Equals(typeof(ReservationRoomStatus).Name + "Color"));

        #endregion ReservationSettings


        /// <summary>
        /// Fixed for the component's lifetime; it serves both as the outer element's DOM id and as
        /// the hover tooltip's TargetId, so the two must stay in step.
        /// </summary>
        Guid id = Guid.NewGuid();
        /// <summary>
        /// Stays Guid.Empty until a render takes the blocking branch; a non-empty value keeps the
        /// hover tooltip from being added.
        /// </summary>
        Guid blockedId = Guid.Empty;
        /// <summary>
        /// Links the ContextMenu rendered in BuildRenderTree with the ShowMenu call in
        /// OpenMenuAsync; a fresh value per instance keeps each row's menu separate.
        /// </summary>
        private string contextMenuId = Guid.NewGuid().ToString();

        #region ComponentCode

        [Parameter] public DateRangeTableCellState CellState { get; set; }
        [Parameter] public DateRangeTableRowDefinition RowDefinition { get; set; }
        [Parameter] public ReservationRoomViewDTO ReservationRoom { get; set; }

        /// <summary>
        /// The last parameter instances received, kept so OnParametersSet can tell whether new
        /// objects arrived.
        /// </summary>
        private DateRangeTableCellState cellState;
        private ReservationRoomViewDTO reservationRoom;

        protected override void OnParametersSet()
        {
            // This is a reference comparison, so only a new CellState or ReservationRoom instance
            // triggers a rebuild. Changing properties on the same object and re-rendering leaves
            // colours, span and labels as they were.
            var refreshNeeded = !ReferenceEquals(cellState, CellState) || !ReferenceEquals(reservationRoom, ReservationRoom);

            cellState = CellState;
            reservationRoom = ReservationRoom;

            if (refreshNeeded)
            {
                GenerateData();
            }
        }

        /// <summary>
        /// Number of day cells the bar covers, recomputed by CalcRowSpan; after CalcRowSpan runs it
        /// is never 0.
        /// </summary>
        private int rowSpan = 1;

        /// <summary>
        /// CSS fragments for position, width and corner rounding. CalcRowSpan replaces them, and
        /// BuildRenderTree concatenates them into the inline styles of the bar and its tag.
        /// </summary>
        string left = "left:calc(var(--cell-width) * 0 + (var(--cell-width) / 2) + 1px);";
        string width = "width:calc(var(--cell-width) * @rowSpan - 2px);";
        string border = "25px;";

        /// <summary>
        /// CSS class appended to the tag element; GenerateData picks it from the room status.
        /// </summary>
        string bookingState = "";
        string backgroundOverride = "";
        /// <summary>
        /// Inline colour fragments written by GenerateData, either from the room's own theme or
        /// from a matching status colour setting.
        /// </summary>
        string fontColorOverride = "#00305e";
        /// <summary>
        /// Comma-separated short names shown on the bar's second line and in the tooltip, built by
        /// SetReservationSettingsLabelString.
        /// </summary>
        string seconndLineReservationSettings = "";

        /// <summary>
        /// Days and table rows the bar is shifted by during a drag. dayOffset feeds the left
        /// position and rowOffset feeds the top position. Both are reset to 0 after a successful
        /// save or a cancel.
        /// </summary>
        int dayOffset;
        int rowOffset;

        /// <summary>
        /// Visible dates taken from the date organizer service. CalcRowSpan reads its Min and Max,
        /// so GenerateData must fill it before any span calculation; Min and Max throw on an empty
        /// list.
        /// </summary>
        private List<DateOnly> dateRange;

        #region Context

        [Inject] IPMSClientStateService dorlelioClientStateService { get; set; }

        [Inject] private IBlazorContextMenuService blazorContextMenuService { get; set; }
        [Inject] private IInternalNavigationManager internalNavigationManager { get; set; }
        [Inject] private IDateRangeTableDateOrganizierService dateRangeTableDateOrganizierService { get; set; }
        [Inject] private IDateRangeTableReservationOrganizerService dateRangeTableReservationOrganizerService { get; set; }
        [Inject] private IColorDataService colorDataService { get; set; }
        /// <summary>
        /// Devices offered in the registration form menu entry; defaults to an empty list when
        /// nothing is cascaded.
        /// </summary>
        [CascadingParameter(Name = "Devices")] List<DeviceDTO> devices { get; set; } = new();

        /// <summary>
        /// Invoked with the reservation id, the reservation room id and the device id when a
        /// registration form entry is clicked.
        /// </summary>
        [CascadingParameter(Name = "RegistrationFormProcessAction")] public Action<Guid, Guid, Guid> OnRegistrationFormProcessStarted { get; set; }

        /// <summary>
        /// True from a drag start until its end or cancel; while set, the bar gets the grabbing
        /// cursor, a high z-index and pointer-events:none.
        /// </summary>
        bool isDragging;
        bool isMouseOver;

        /// <summary>
        /// Night count used as the divisor for the daily price in the tooltip; GenerateData forces
        /// it to at least 1.
        /// </summary>
        int days = 1;

        #endregion Context

        #endregion ComponentCode

        #region UILogic

        /// <summary>
        /// Hover state is read only while rendering, to decide whether the reservation tooltip is
        /// added.
        /// </summary>
        private void ToggleIsMouseOver(bool value)
        {
            isMouseOver = value;
        }

        /// <summary>
        /// Left handle: starts changing the arrival date. Only the primary button (Button 0) starts
        /// a drag, and arrivals on or before today cannot be moved.
        /// </summary>
        private void StartDragArrival(MouseEventArgs e)
        {
            if (e.Button != 0)
            {
                return;
            }
            if (ReservationRoom.ArrivalDate <= DateOnly.FromDateTime(DateTime.Now))
            {
                return;
            }

            // These handlers are attached only for this drag and detached again in the end or
            // cancel handler. If they stayed attached, they would run again whenever the service
            // next raises these events. Subscribing before StartMovingReservation means no event
            // raised during that call is missed.
            dateRangeTableReservationOrganizerService.DragStateArrivalChanged += OnDragStateArrivalChanged;
            dateRangeTableReservationOrganizerService.DragArrivalEndedAsync += OnDragArrivalEndedAsync;
            dateRangeTableReservationOrganizerService.DragCanceled += OnDragCanceled;
            dateRangeTableReservationOrganizerService.StartMovingReservation(ReservationRoom.Id, DragMode.DragArrival);
            isDragging = true;
        }

        /// <summary>
        /// Right handle: starts changing the departure date. Only the primary button starts it, and
        /// rooms whose status counts as final are refused.
        /// </summary>
        private void StartDragDeparture(MouseEventArgs e)
        {

            if (e.Button != 0)
            {
                return;
            }
            if (ReservationRoom.ReservationRoomStatus.IsFinalState())
            {
                return;
            }


            dateRangeTableReservationOrganizerService.DragStateDepartureChanged += OnDragStateDepatureChanged;
            dateRangeTableReservationOrganizerService.DragDepartureEndedAsync += OnDragDepartureEndedAsync;
            dateRangeTableReservationOrganizerService.DragCanceled += OnDragCanceled;
            dateRangeTableReservationOrganizerService.StartMovingReservation(ReservationRoom.Id, DragMode.DragDeparture);
            isDragging = true;
        }

        /// <summary>
        /// Body of the bar: moves the whole stay to other dates and possibly to another row.
        /// Arrivals before today (today itself is allowed) and rooms flagged NotChangeable cannot
        /// be moved.
        /// </summary>
        private void StartDragMove(MouseEventArgs e)
        {
            if (e.Button != 0)
            {
                return;
            }
            if (ReservationRoom.ArrivalDate < DateOnly.FromDateTime(DateTime.Now))
            {
                return;
            }
            if(ReservationRoom.NotChangeable)
            {
                return;
            }


            dateRangeTableReservationOrganizerService.DragStateChanged += OnDragStateChanged;
            dateRangeTableReservationOrganizerService.DragEndedAsync += OnDragEndedAsync;
            dateRangeTableReservationOrganizerService.DragCanceled += OnDragCanceled;
            dateRangeTableReservationOrganizerService.StartMovingReservation(ReservationRoom.Id, DragMode.Move);
            isDragging = true;

        }

        /// <summary>
        /// Completes a departure drag. It detaches its handlers, derives the new departure from the
        /// span that the last drag-state event left in rowSpan, and hands the change to the row's
        /// callback.
        /// </summary>
        private async Task OnDragDepartureEndedAsync(object sender, MoveReservationEventArgs e)
        {
            isDragging = false;
            dateRangeTableReservationOrganizerService.DragStateDepartureChanged -= OnDragStateDepatureChanged;
            dateRangeTableReservationOrganizerService.DragDepartureEndedAsync -= OnDragDepartureEndedAsync;
            dateRangeTableReservationOrganizerService.DragCanceled -= OnDragCanceled;

            // Example: an arrival on the 3rd inside the visible range with the span dragged to 4
            // cells gives a departure on the 7th. When the arrival lies before the first visible
            // date, rowSpan was counted from that first date, so the departure is counted from
            // there instead.
            var departure = ReservationRoom.ArrivalDate.AddDays(rowSpan);
            if (ReservationRoom.ArrivalDate < dateRange.Min())
            {
                departure = dateRange.Min().AddDays(rowSpan);
            }

            // Arrival and room stay as before, and only Until changes. The row's own rank is
            // passed because this drag cannot move the bar to another row. The awaited result
            // decides whether the offsets are reset.
            var result = await RowDefinition.OnBookingChangedAction.Invoke(
                new ReservationUpdateDTO()
                {
                    FromBefore = ReservationRoom.ArrivalDate,
                    From = ReservationRoom.ArrivalDate,
                    UntilBefore = ReservationRoom.DepartureDate,
                    Until = departure,
                    ReservationId = ReservationRoom.ReservationId.Value,
                    RoomCategoryIdBefore = ReservationRoom.RoomCategoryId.Value,
                    RoomIdBefore = ReservationRoom.RoomId.Value,
                    SourceCodeId = reservationRoom.ReservationSourceCodeId,
                    AdultsCount = ReservationRoom.Adults,
                    ChildLevelIds = ReservationRoom
                            .ReservationRoomChildLevels
                            .Select(x => x.ChildLevelId)
                            .ToList()
                },
                RowDefinition.Rank
                );

            // On success the bar is redrawn from the reservation's current dates with no offset.
            if (result)
            {
                dayOffset = 0;
                rowOffset = 0;
                CalcRowSpan(CellState.Date, ReservationRoom.ArrivalDate, ReservationRoom.DepartureDate);
            }

            // Called explicitly because the service raises this handler, not a Blazor event
            // callback on this component.
            StateHasChanged();
        }

        /// <summary>
        /// Completes an arrival drag: the new arrival is the old one plus the dayOffset set while
        /// dragging, and the departure is unchanged. Example: an arrival on the 10th with dayOffset
        /// -2 sends From as the 8th.
        /// </summary>
        private async Task OnDragArrivalEndedAsync(object sender, MoveReservationEventArgs e)
        {
            isDragging = false;
            dateRangeTableReservationOrganizerService.DragStateArrivalChanged -= OnDragStateArrivalChanged;
            dateRangeTableReservationOrganizerService.DragArrivalEndedAsync -= OnDragArrivalEndedAsync;
            dateRangeTableReservationOrganizerService.DragCanceled -= OnDragCanceled;


            var result = await RowDefinition.OnBookingChangedAction.Invoke(
                new ReservationUpdateDTO()
                {
                    FromBefore = ReservationRoom.ArrivalDate,
                    From = ReservationRoom.ArrivalDate.AddDays(dayOffset),
                    UntilBefore = ReservationRoom.DepartureDate,
                    Until = ReservationRoom.DepartureDate,
                    ReservationId = ReservationRoom.ReservationId.Value,
                    RoomCategoryIdBefore = ReservationRoom.RoomCategoryId.Value,
                    RoomIdBefore = ReservationRoom.RoomId.Value,
                    AdultsCount = ReservationRoom.Adults,
                    SourceCodeId = reservationRoom.ReservationSourceCodeId,
                    ChildLevelIds = ReservationRoom
                            .ReservationRoomChildLevels
                            .Select(x => x.ChildLevelId)
                            .ToList()
                },
                RowDefinition.Rank
                );

            if (result)
            {
                dayOffset = 0;
                rowOffset = 0;
                CalcRowSpan(CellState.Date, ReservationRoom.ArrivalDate, ReservationRoom.DepartureDate);
            }

            StateHasChanged();
        }

        /// <summary>
        /// Live update while the departure handle moves. A date on or before this cell's date is
        /// clamped to the next day, so the bar keeps at least one night from the cell.
        /// </summary>
        private void OnDragStateDepatureChanged(object sender, DateOnly e)
        {
            if (e <= CellState.Date)
            {
                e = CellState.Date.AddDays(1);
            }

            CalcRowSpan(CellState.Date, ReservationRoom.ArrivalDate, e);
            StateHasChanged();
        }

        /// <summary>
        /// Live update while the arrival handle moves. The date is clamped to one day before
        /// departure so at least one night remains, and dayOffset records the shift. Example: with
        /// arrival on the 10th and departure on the 14th, a pointer on the 15th is clamped to the
        /// 13th, giving dayOffset 3.
        /// </summary>
        private void OnDragStateArrivalChanged(object sender, DateOnly e)
        {
            if (e >= ReservationRoom.DepartureDate)
            {
                e = ReservationRoom.DepartureDate.AddDays(-1);
            }
            dayOffset = e.DayNumber - ReservationRoom.ArrivalDate.DayNumber;
            CalcRowSpan(CellState.Date, e, ReservationRoom.DepartureDate);
            StateHasChanged();
        }

        /// <summary>
        /// Undoes any kind of drag: it clears the offsets, restores the span from the stored dates,
        /// and detaches every drag handler because it does not know which drag was active. Removing
        /// a C# event handler that was never attached has no effect.
        /// </summary>
        private void OnDragCanceled(object sender, EventArgs e)
        {
            isDragging = false;
            dayOffset = 0;
            rowOffset = 0;
            CalcRowSpan(CellState.Date, ReservationRoom.ArrivalDate, ReservationRoom.DepartureDate);
            dateRangeTableReservationOrganizerService.DragStateChanged -= OnDragStateChanged;
            dateRangeTableReservationOrganizerService.DragEndedAsync -= OnDragEndedAsync;
            dateRangeTableReservationOrganizerService.DragCanceled -= OnDragCanceled;
            dateRangeTableReservationOrganizerService.DragStateDepartureChanged -= OnDragStateDepatureChanged;
            dateRangeTableReservationOrganizerService.DragDepartureEndedAsync -= OnDragDepartureEndedAsync;
            dateRangeTableReservationOrganizerService.DragStateArrivalChanged -= OnDragStateArrivalChanged;
            dateRangeTableReservationOrganizerService.DragArrivalEndedAsync -= OnDragArrivalEndedAsync;

            StateHasChanged();
        }

        /// <summary>
        /// Completes a move: both dates shift by dayOffset. Example: arrival on the 5th, departure
        /// on the 8th and dayOffset 2 send the 7th to the 10th.
        /// </summary>
        private async Task OnDragEndedAsync(object sender, MoveReservationEventArgs e)
        {
            isDragging = false;
            dateRangeTableReservationOrganizerService.DragStateChanged -= OnDragStateChanged;
            dateRangeTableReservationOrganizerService.DragEndedAsync -= OnDragEndedAsync;
            dateRangeTableReservationOrganizerService.DragCanceled -= OnDragCanceled;

            // Here the rank comes from the event arguments, i.e. the row the bar was dropped on,
            // unlike the two resize handlers, which pass RowDefinition.Rank.
            var result = await RowDefinition.OnBookingChangedAction.Invoke(
                new ReservationUpdateDTO()
                {
                    FromBefore = ReservationRoom.ArrivalDate,
                    From = ReservationRoom.ArrivalDate.AddDays(dayOffset),
                    UntilBefore = ReservationRoom.DepartureDate,
                    Until = ReservationRoom.DepartureDate.AddDays(dayOffset),
                    ReservationId = ReservationRoom.ReservationId.Value,
                    RoomIdBefore = ReservationRoom.RoomId.Value,
                    RoomCategoryIdBefore = ReservationRoom.RoomCategoryId.Value,
                    SourceCodeId = ReservationRoom.ReservationSourceCodeId,
                    AdultsCount = ReservationRoom.Adults,
                    ChildLevelIds = ReservationRoom
                            .ReservationRoomChildLevels
                            .Select(x => x.ChildLevelId)
                            .ToList()
                },
                e.Rank
                );

            if (result)
            {
                dayOffset = 0;
                rowOffset = 0;
                CalcRowSpan(CellState.Date, ReservationRoom.ArrivalDate, ReservationRoom.DepartureDate);
            }

            StateHasChanged();
        }

        /// <summary>
        /// Live update during a move: Item1 is the date under the pointer and Item2 the row rank.
        /// dayOffset counts days from this cell's date and rowOffset counts rows from this row.
        /// Example: cell date the 5th and pointer on the 7th in rank 4, starting from rank 1, gives
        /// dayOffset 2 and rowOffset 3.
        /// </summary>
        private void OnDragStateChanged(object sender, (DateOnly, int) e)
        {
            dayOffset = e.Item1.DayNumber - CellState.Date.DayNumber;
            rowOffset = e.Item2 - RowDefinition.Rank;
            CalcRowSpan(
                new DateOnly(e.Item1.Year, e.Item1.Month, e.Item1.Day),
                ReservationRoom.ArrivalDate.AddDays(dayOffset),
                ReservationRoom.DepartureDate.AddDays(dayOffset));
            StateHasChanged();
        }

        /// <summary>
        /// Rebuilds everything derived from the parameters: the status class, the night count, the
        /// visible range, span and position, the colour overrides and the second-line text.
        /// </summary>
        private void GenerateData()
        {
            // Default class; statuses not matched below, such as BookedComplete or Checked_In
            // without an actual check-in time, keep "Booked".
            bookingState = "Booked";
            rowSpan = 0;
            // Nights between the two dates. A same-day stay yields 0 and is set to 1, so the
            // tooltip's daily price never divides by zero.
            days = (ReservationRoom.DepartureDate.ToDateTime(TimeOnly.MinValue) - ReservationRoom.ArrivalDate.ToDateTime(TimeOnly.MinValue)).Days;
            if (days == 0)
            {
                days = 1;
            }
            if (ReservationRoom != null)
            {
                // Booked maps to the "BookedIncomplete" class, and the check-in and check-out
                // classes also require the actual timestamp to be set.
                if (ReservationRoom.ReservationRoomStatus == ReservationRoomStatus.Offer)
                {
                    bookingState = "Offer";
                }
                else if (ReservationRoom.ReservationRoomStatus == ReservationRoomStatus.Booked)
                {
                    bookingState = "BookedIncomplete";
                }
                else if (ReservationRoom.ReservationRoomStatus == ReservationRoomStatus.Option)
                {
                    bookingState = "Option";
                }
                else if (ReservationRoom.ReservationRoomStatus == ReservationRoomStatus.Checked_In && ReservationRoom.ActualCheckin is not null)
                {
                    bookingState = "CheckedIn";
                }
                else if (ReservationRoom.ReservationRoomStatus == ReservationRoomStatus.Checked_Out && ReservationRoom.ActualCheckout is not null)
                {
                    bookingState = "CheckedOut";
                }


                // Must be fetched before CalcRowSpan, which reads its Min and Max.
                dateRange = dateRangeTableDateOrganizierService.GetCurrentDateRange();

                CalcRowSpan(CellState.Date, ReservationRoom.ArrivalDate, ReservationRoom.DepartureDate);

                // A theme stored on the room takes precedence; otherwise the colour comes from the
                // status colour settings, if there are any.
                if (string.IsNullOrWhiteSpace(ReservationRoom.Theme))
                {
                    // Cleared first so a colour from an earlier parameter set does not linger when
                    // no setting matches.
                    backgroundOverride = "";
                    fontColorOverride = "";
                    if (themes is not null)
                    {
                        // The setting Identifier is the status name without underscores plus
                        // "Color": Checked_In becomes "CheckedInColor", and BookedComplete is
                        // mapped to "BookedColor".
                        var colorIdentifier = ReservationRoom.ReservationRoomStatus.ToString();
                        if (ReservationRoom.ReservationRoomStatus == ReservationRoomStatus.BookedComplete)
                        {
                            colorIdentifier = "Booked";
                        }

                        colorIdentifier = colorIdentifier.Replace("_", "");
                        colorIdentifier += "Color";
                        ColorViewModel theme = null;
                        // If several settings share the identifier, the first one wins.
                        var setting = themes.FirstOrDefault(x => x.Identifier == colorIdentifier);

                        if (setting is not null)
                        {
                            // The stored value is resolved into a background colour and a font
                            // colour. Both are written as hex with !important, so they take
                            // precedence over colours coming from the CSS classes.
                            theme = colorDataService.GetThemeForBackBackgroundColor(setting.Value);

                            if (theme is not null)
                            {
                                backgroundOverride = "background: #" + theme.BackgroundColor + " !important ";
                                fontColorOverride = "color :#" + theme.ViewFontColor + " !important ";
                            }
                        }
                    }
                }
                else
                {
                    // The room's own theme value is resolved through the same colour service as a
                    // status setting.
                    var backgroundColorData = colorDataService.GetThemeForBackBackgroundColor(ReservationRoom.Theme);
                    backgroundOverride = "background: #" + backgroundColorData.BackgroundColor + " !important ";
                    fontColorOverride = "color :#" + backgroundColorData.ViewFontColor + " !important ";
                }
            }

            //SecondLine Information String
            if (ReservationSettings != null)
            {
                // Without cascaded settings, the second-line text keeps its previous value, which
                // is initially empty.
                SetReservationSettingsLabelString();
            }
        }


        /// <summary>
        /// Computes how many cells the bar spans and how it is positioned and rounded, clipping it
        /// at the visible range; a side cut off by the range edge gets square corners. It requires
        /// a non-empty dateRange. If no style branch matches, the previous left, width and border
        /// strings stay unchanged.
        /// </summary>
        private void CalcRowSpan(DateOnly currentCellDate, DateOnly arrival, DateOnly departure)
        {
            // Departures past the last visible date are treated as the day after it, so the span
            // stops at the range edge. Example: with a range from the 1st to the 7th, a departure
            // on the 10th gives departureRow as the 8th.
            var departureRow = departure > dateRange.Max() ? dateRange.Max().AddDays(1) : departure;

            // When this cell is the first visible date and the stay began earlier, counting starts
            // at the cell, not at the arrival. Example: cell on the 1st, arrival on the 28th of
            // the previous month and departure on the 3rd give 2.
            if (currentCellDate == dateRange.Min() && arrival < currentCellDate)
            {
                rowSpan = (departureRow.DayNumber - currentCellDate.DayNumber);
            }
            else
            {
                rowSpan = (departureRow.DayNumber - arrival.DayNumber);
            }


            // A same-day range would give 0, so one cell is the minimum width.
            if (rowSpan == 0)
            {
                rowSpan = 1;
            }

            // The stay extends beyond the visible range on both sides: the bar starts at the cell
            // edge, spans full cells and has no rounding.
            if (arrival < currentCellDate && departure > dateRange.Max())
            {
                left = $"left:0px;";
                width = $"width:calc(var(--cell-width) * {rowSpan});";
                border = $"border-radius: 0;";
            }
            else if (arrival >= dateRange.Min() && departure <= dateRange.Max())
            {
                // Entirely visible: the bar starts half a cell in, shifted by dayOffset cells,
                // with a 2px gap. Example: rowSpan 2 and dayOffset 1 give a left of one and a half
                // cells plus 1px and a width of two cells minus 2px.
                left = $"left:calc(var(--cell-width) * {dayOffset} + (var(--cell-width) / 2) + 1px);";
                width = $"width:calc(var(--cell-width) * {rowSpan} - 2px);";
                border = $"border-radius: 25px;";
            }
            else if (departure == currentCellDate && currentCellDate == dateRange.Min())
            { //checkout on day 1
                // Departure on the first visible day with nothing else visible: only a half-cell
                // stub, rounded on the right.
                left = $"left:0px;";
                width = $"width:calc(var(--cell-width) * 0.5 - 1px);";
                border = $"border-radius: 0 25px 25px 0;";
            }
            else if (arrival < dateRange.Min())
            {
                left = $"left:0px;";
                // Starts before the range, so the bar is drawn from the left edge. The
                // interpolation puts ".5" straight after the number, so rowSpan 2 becomes
                // calc(var(--cell-width) * 2.5 - 1px), reaching half into the departure cell.
                width = $"width:calc(var(--cell-width) * {rowSpan}.5 - 1px);";
                border = $"border-radius: 0 25px 25px 0;";
            }
            else if (departure > dateRange.Max())
            {
                // Runs past the range end: the bar starts half a cell in and stops at the edge.
                // Example: with a range from the 1st to the 7th, arrival on the 5th and departure
                // on the 10th give rowSpan 3, a width of 2.5 cells and square corners on the
                // right.
                left = $"left:calc(var(--cell-width) * {dayOffset} + (var(--cell-width) / 2) + 1px);";
                width = $"width:calc(var(--cell-width) * ({rowSpan} - 0.5) - 1px);";
                border = $"border-radius: 25px 0 0 25px;";
            }
        }

        /// <summary>
        /// Opens the menu registered under contextMenuId at the pointer position; the browser's own
        /// menu is suppressed through the preventDefault attributes in BuildRenderTree.
        /// </summary>
        async Task OpenMenuAsync(MouseEventArgs args)
        {
            await blazorContextMenuService.ShowMenu(contextMenuId, (int)args.ClientX, (int)args.ClientY);
        }

        /// <summary>
        /// Each navigation method checks a permission first; without it, the click does nothing.
        /// </summary>
        private void NavigateToReservation()
        {
            if (dorlelioClientStateService.CheckPermission(FunctionPermissions.Permission_Function_Change_Of_Reservations_View))
            {
                internalNavigationManager.NavigateTo("/Reservations/Edit/" + ReservationRoom.ReservationId.ToString());
            }
        }

        private void NavigateToInvoice()
        {
            if (dorlelioClientStateService.CheckPermission(FunctionPermissions.Permission_Function_Create_Invoice_View))
            {
                internalNavigationManager.NavigateTo("/Accounting/Invoices/Edit/Reservation/" + ReservationRoom.ReservationId.ToString());
            }
        }

        private void NavigateToStorno()
        {
            if (dorlelioClientStateService.CheckPermission(FunctionPermissions.Permission_Function_Storno_Of_Reservations_View))
            {
                internalNavigationManager.NavigateTo($"Reservations/Edit/{reservationRoom.ReservationId}/true/false/{ReservationRoom.Id}");
            }
        }

        private void StartRegistrationFormProcess(Guid reservationId, Guid reservationRoomId, Guid deviceId)
        {
            // Does nothing when no action is cascaded.
            OnRegistrationFormProcessStarted?.Invoke(reservationId, reservationRoomId, deviceId);
        }

        #endregion UILogic

        #region ReservationSettings

        /// <summary>
        /// Builds the second-line text from the room's short names. Enabled ReservationSchedule
        /// settings choose which names appear and in what order (by Rank); unknown identifiers and
        /// null names are skipped.
        /// </summary>
        private void SetReservationSettingsLabelString()
        {
            List<string> secondLineUpperBold = new();

            var reservationSettings = ReservationSettings.Where(x => x.Category == ReservationSettingCategory.ReservationSchedule.ToString()).ToList();

            // If settings exist but none is enabled, the line is empty; if no settings exist at
            // all, the code falls back to all four names in a fixed order.
            if (reservationSettings.Count > 0)
            {
                foreach (var secondLine in reservationSettings.Where(x => x.BoolValue == true).OrderBy(x => x.Rank).ToList())
                {
                    switch (secondLine.Identifier)
                    {
                        case "ShowBookedPackage":
                            {
                                if (ReservationRoom.PackageShortName != null)
                                {
                                    secondLineUpperBold.Add(ReservationRoom.PackageShortName);
                                }
                                break;
                            }
                        case "ShowBookedRate":
                            {
                                if (ReservationRoom.RateTemplateShortName != null)
                                {
                                    secondLineUpperBold.Add(ReservationRoom.RateTemplateShortName);
                                }
                                break;
                            }
                        case "ShowSourceCode":
                            {
                                if (ReservationRoom.SourceCodeShortName != null)
                                {
                                    secondLineUpperBold.Add(ReservationRoom.SourceCodeShortName);
                                }
                                break;
                            }
                        case "ShowMarketCode":
                            {
                                if (ReservationRoom.MarketCodeShortName != null)
                                {
                                    secondLineUpperBold.Add(ReservationRoom.MarketCodeShortName);
                                }
                                break;
                            }
                    }
                }
            }
            //Falls noch keine Setting für die angezeigten Reservierungsdaten existiert sind die default Belegungen vorhanden
            else 
            {
                if (ReservationRoom.PackageShortName != null)
                {
                    secondLineUpperBold.Add(ReservationRoom.PackageShortName);
                }
                if (ReservationRoom.RateTemplateShortName != null)
                {
                    secondLineUpperBold.Add(ReservationRoom.RateTemplateShortName);
                }
                if (ReservationRoom.SourceCodeShortName != null)
                {
                    secondLineUpperBold.Add(ReservationRoom.SourceCodeShortName);
                }
                if (ReservationRoom.MarketCodeShortName != null)
                {
                    secondLineUpperBold.Add(ReservationRoom.MarketCodeShortName);
                }
            }

            // Equal names appear once, at their first position: package "HP", rate "HP" and source
            // "WEB" give "HP, WEB".
            secondLineUpperBold = secondLineUpperBold.Distinct().ToList();
            seconndLineReservationSettings = string.Join(", ", secondLineUpperBold);
        }
        #endregion ReservationSettings

        #region Rendering

        /// <summary>
        /// string.Join treats null parts as empty, so missing values still leave their separators;
        /// for example, a missing company leaves a trailing ", ".
        /// </summary>
        string ordererDisplayName => string.Join(", ", ReservationRoom.OrdererLastName, ReservationRoom.OrdererFirstName, ReservationRoom.OrdererCompany);

        /// <summary>
        /// Hold expiry time: ModificationDate plus ReservationValidity minutes, showing hours and
        /// minutes only. Example: modified at 14:50 with validity 30 shows "15:20 Uhr".
        /// ModificationDate must have a value, because Value throws otherwise.
        /// </summary>
        private string GetReservedUntilTime()
        {
            var reservedUntil = ReservationRoom.ModificationDate.Value.AddMinutes((double)ReservationRoom.ReservationValidity);
            return reservedUntil.TimeOfDay.ToString("hh\\:mm") + " Uhr";
        }

        /// <summary>
        /// Sequence numbers are fixed constants per source position, which Blazor's diffing relies
        /// on; keep them unique and unchanged when editing this tree.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", id.ToString());
            builder.AddAttribute(2, "onmouseenter", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleIsMouseOver(true)));
            builder.AddAttribute(3, "onmouseleave", EventCallback.Factory.Create<MouseEventArgs>(this, () => ToggleIsMouseOver(false)));
            builder.AddAttribute(4, "class", "st-daterange-table-body-cell-reservation");
            builder.AddAttribute(5, "oncontextmenu", EventCallback.Factory.Create<MouseEventArgs>(this, OpenMenuAsync));
            builder.AddEventPreventDefaultAttribute(6, "oncontextmenu", true);
            // The inline style combines CalcRowSpan's width and left with a vertical shift of
            // rowOffset cell heights. While dragging, pointer-events:none lets mouse events pass
            // through the bar to the elements beneath it.
            builder.AddAttribute(7, "style", $"{width} {left} top:calc(var(--cell-height) * {rowOffset}); {(isDragging ? "z-index:999;cursor:grabbing;pointer-events:none" : "cursor:grab;")}");

            // Left drag handle, for the arrival.
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "st-daterange-table-body-cell-reservation-drag");
            builder.AddAttribute(10, "onmousedown", EventCallback.Factory.Create<MouseEventArgs>(this, StartDragArrival));
            builder.AddEventPreventDefaultAttribute(11, "oncontextmenu", true);
            builder.CloseElement();

            // Body of the bar: status class, corner rounding, colour override and the move drag.
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "st-daterange-table-body-cell-reservation-tag  " + bookingState);
            builder.AddAttribute(14, "style", $"{border}; {backgroundOverride};");
            builder.AddAttribute(15, "onmousedown", EventCallback.Factory.Create<MouseEventArgs>(this, StartDragMove));
            builder.AddEventPreventDefaultAttribute(16, "oncontextmenu", true);

            // Reservations up to the CreatedBlocking status show only their hold expiry. The
            // tooltip is anchored to a new id made on each render.
            if (ReservationRoom.ReservationStatus <= ReservationStatus.CreatedBlocking)
            {
                // Once set here, blockedId is never reset, so the hover tooltip further down stays
                // off for this instance; it is assigned before that check within the same render.
                blockedId = Guid.NewGuid();
                builder.OpenElement(17, "span");
                builder.AddAttribute(18, "id", blockedId);
                builder.AddAttribute(19, "class", "temp-reservation");
                builder.AddContent(20, "Reserviert bis ");
                builder.AddContent(21, GetReservedUntilTime());
                builder.CloseElement();

                builder.OpenComponent<STTooltip>(22);
                builder.AddAttribute(23, "TargetId", blockedId.ToString());
                builder.AddAttribute(24, "Theme", "reservation");
                builder.AddAttribute(25, "TooltipContent", (RenderFragment<STTooltip>)(context => RenderReservedUntilTooltip));
                builder.CloseComponent();
            }
            else
            {
                builder.OpenElement(26, "div");
                builder.OpenElement(27, "span");
                builder.AddAttribute(28, "class", "bold");
                builder.AddAttribute(29, "style", "color:" + fontColorOverride + ";");
                builder.AddContent(30, ordererDisplayName);
                builder.CloseElement();
                builder.OpenElement(31, "span");
                builder.AddAttribute(32, "style", "color:" + fontColorOverride + ";");
                builder.AddAttribute(33, "class", "text-ellipsis");
                builder.AddContent(34, seconndLineReservationSettings);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(35, "div");
                // The class depends on the balance being exactly zero; the number shown is adults
                // plus children.
                builder.AddAttribute(36, "class", ReservationRoom.ReservationSaldo == 0 ? "Paid" : "Not_Paid");
                builder.AddContent(37, ReservationRoom.Adults + ReservationRoom.Children);
                builder.CloseElement();
            }
            builder.CloseElement();

            // Right drag handle, for the departure.
            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "st-daterange-table-body-cell-reservation-drag");
            builder.AddAttribute(40, "onmousedown", EventCallback.Factory.Create<MouseEventArgs>(this, StartDragDeparture));
            builder.AddEventPreventDefaultAttribute(41, "oncontextmenu", true);
            builder.CloseElement();
            builder.CloseElement();

            // The context menu is rendered alongside the bar, outside its div, and OpenMenuAsync
            // opens it through the shared id.
            builder.OpenComponent<ContextMenu>(42);
            builder.AddAttribute(43, "Id", contextMenuId);
            builder.AddAttribute(44, "ChildContent", (RenderFragment<MenuRenderingContext>)(context => RenderContextMenuItems));
            builder.CloseComponent();

            // The hover tooltip is added only when the service has no active drag, the pointer is
            // over the bar and the blocking branch has never run.
            if (!dateRangeTableReservationOrganizerService.IsDragModeActive && isMouseOver && blockedId == Guid.Empty)
            {
                builder.OpenComponent<STTooltip>(45);
                builder.AddAttribute(46, "TargetId", id.ToString());
                builder.AddAttribute(47, "Placement", TooltipPlacement.Bottom);
                builder.AddAttribute(48, "Theme", "reservation");
                builder.AddAttribute(49, "ShowArrow", false);
                builder.AddAttribute(50, "TooltipContent", (RenderFragment<STTooltip>)(context => RenderReservationTooltip));
                builder.CloseComponent();
            }
        }

        private void RenderReservedUntilTooltip(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddContent(1, "Reserviert bis ");
            builder.AddContent(2, GetReservedUntilTime());
            builder.CloseElement();
        }

        /// <summary>
        /// Menu entries in fixed order: edit, invoice, the optional registration form, then
        /// cancellation.
        /// </summary>
        private void RenderContextMenuItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Item>(0);
            builder.AddAttribute(1, "OnClick", EventCallback.Factory.Create<ItemClickEventArgs>(this, NavigateToReservation));
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Reservierung bearbeiten")));
            builder.CloseComponent();

            builder.OpenComponent<Item>(3);
            builder.AddAttribute(4, "OnClick", EventCallback.Factory.Create<ItemClickEventArgs>(this, NavigateToInvoice));
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Rechnung bearbeiten")));
            builder.CloseComponent();

            var today = DateOnly.FromDateTime(DateTime.Now);
            // The registration form is offered only on the arrival day, actual or planned, when at
            // least one device exists and a reservation id is present.
            if ((ReservationRoom.ArrivalDate == today || ReservationRoom.PlannedArrivalDate == today)
                && devices != null && devices.Count > 0
                && ReservationRoom.ReservationId.HasValue)
            {
                // One device gives a direct entry naming it; several devices give a submenu sorted
                // by name.
                if (devices.Count == 1)
                {
                    var device = devices.First();
                    builder.OpenComponent<Item>(6);
                    builder.AddAttribute(7, "OnClick", EventCallback.Factory.Create<ItemClickEventArgs>(this, () => StartRegistrationFormProcess(ReservationRoom.ReservationId.Value, ReservationRoom.Id, device.Id)));
                    builder.AddAttribute(8, "ChildContent", (RenderFragment)(content =>
                    {
                        content.AddMarkupContent(0, "Meldeschein ausfüllen (");
                        content.AddContent(1, device.Name);
                        content.AddContent(2, ")");
                    }));
                    builder.CloseComponent();
                }
                else
                {
                    builder.OpenComponent<Item>(9);
                    builder.AddAttribute(10, "ChildContent", (RenderFragment)(content =>
                    {
                        content.AddMarkupContent(0, "Meldeschein ausfüllen");
                        content.OpenComponent<SubMenu>(1);
                        content.AddAttribute(2, "ChildContent", (RenderFragment)(subMenu =>
                        {
                            // Each lambda captures this iteration's own loop variable, so each
                            // entry passes its own device id.
                            foreach (var device in devices.OrderBy(d => d.Name))
                            {
                                subMenu.OpenComponent<Item>(0);
                                subMenu.AddAttribute(1, "OnClick", EventCallback.Factory.Create<ItemClickEventArgs>(this, () => StartRegistrationFormProcess(ReservationRoom.ReservationId.Value, ReservationRoom.Id, device.Id)));
                                subMenu.AddAttribute(2, "ChildContent", (RenderFragment)(deviceContent => deviceContent.AddContent(0, device.Name)));
                                subMenu.CloseComponent();
                            }
                        }));
                        content.CloseComponent();
                    }));
                    builder.CloseComponent();
                }
            }

            builder.OpenComponent<Item>(11);
            builder.AddAttribute(12, "OnClick", EventCallback.Factory.Create<ItemClickEventArgs>(this, NavigateToStorno));
            builder.AddAttribute(13, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Reservierung stornieren")));
            builder.CloseComponent();
        }

        /// <summary>
        /// Tooltip body: a two-column grid of icon and text, so each icon must be followed by
        /// exactly one text element to keep the rows aligned.
        /// </summary>
        private void RenderReservationTooltip(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "grid-container-1 gap-0");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "bold");
            builder.AddContent(4, ordererDisplayName);
            builder.CloseElement();

            builder.OpenElement(5, "div");
            // GuestNames is inserted as raw markup, not as encoded text.
            builder.AddContent(6, (MarkupString)ReservationRoom.GuestNames);
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddContent(8, seconndLineReservationSettings);
            builder.CloseElement();

            builder.AddMarkupContent(9, "<hr class=\"margin-y-10\">");

            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "style", "grid-template-columns: 20px 1fr; display:grid");
            builder.AddAttribute(12, "class", "gap-1 icons-meduim");

            builder.AddMarkupContent(13, "<span class=\"fa-solid fa-bed\"></span>");
            builder.OpenElement(14, "div");
            builder.AddContent(15, $"Anreise: {ReservationRoom.ArrivalDate.ToString("dd.MM.")} | Abreise: {ReservationRoom.DepartureDate.ToString("dd.MM.")}");
            builder.CloseElement();

            builder.AddMarkupContent(16, "<span class=\"fa-solid fa-people-group\"></span>");
            builder.OpenElement(17, "div");
            builder.AddContent(18, $"Erwachsene: {ReservationRoom.Adults} | Kinder: {ReservationRoom.Children}");
            builder.CloseElement();

            if (ReservationRoom.Children > 0 && ReservationRoom.ReservationRoomChildLevels != null)
            {
                foreach (var childLevel in ReservationRoom.ReservationRoomChildLevels.Where(x => x.Amount > 0))
                {
                    // An empty cell in the icon column keeps each child line in the text column.
                    builder.AddMarkupContent(19, "<div></div>");
                    builder.OpenElement(20, "div");
                    // Example: Amount 2 gives "2 Kinder (from - to) - bed type description", and
                    // Amount 1 uses the singular form.
                    builder.AddContent(21, $"{childLevel.Amount}{(childLevel.Amount > 1 ? " Kinder" : " Kind")} ({childLevel.ChildLevel?.AgeFrom} - {childLevel.ChildLevel?.AgeTo}) - {childLevel.BedType.GetDescription()}");
                    builder.CloseElement();
                }
            }

            builder.AddMarkupContent(22, "<span class=\"fa-solid fa-id-card-clip\"></span>");
            builder.OpenElement(23, "div");
            builder.AddContent(24, "Reservierungsnummer: ");
            builder.AddContent(25, ReservationRoom.ReservationNumber);
            builder.CloseElement();

            builder.AddMarkupContent(26, "<span class=\"fa-solid fa-money-bill-wave-alt\"></span>");
            builder.OpenElement(27, "div");
            builder.AddContent(28, "Tagespreis  ");
            // Price divided by nights, with two decimals in the current culture; days is at least
            // 1. Example: 300 over 3 nights shows 100.
            builder.AddContent(29, (ReservationRoom.Price / days).ToString("N2"));
            builder.AddMarkupContent(30, "€");
            builder.CloseElement();

            // The check-in row is added only when an actual check-in time exists.
            if (ReservationRoom.ActualCheckin.HasValue)
            {
                builder.AddMarkupContent(31, "<span class=\"fa-solid fa-bag-shopping\"></span>");
                builder.OpenElement(32, "div");
                builder.AddContent(33, "CheckIn am ");
                builder.AddContent(34, ReservationRoom.ActualCheckin.Value.ToString("dd.MM."));
                builder.CloseElement();
            }

            builder.AddMarkupContent(35, "<span class=\"fa-solid fa-door-open\"></span>");
            builder.OpenElement(36, "div");
            builder.AddContent(37, "Zi.Nr. + Kategorie: ");
            builder.AddContent(38, ReservationRoom.RoomNumber);
            builder.AddContent(39, " | ");
            builder.AddContent(40, ReservationRoom.RoomCategoryShortName);
            builder.AddContent(41, " | ");
            builder.AddContent(42, ReservationRoom.RoomName);
            builder.CloseElement();

            builder.AddMarkupContent(43, "<span class=\"fa-solid fa-check\"></span>");
            builder.OpenElement(44, "div");
            builder.AddContent(45, " Buchungsstatus: ");
            builder.AddContent(46, ReservationRoom.ReservationRoomStatus.GetDescription());
            builder.CloseElement();

            // Each optional row adds an icon and a text element together, keeping the grid pairs
            // intact.
            if (!string.IsNullOrWhiteSpace(ReservationRoom.AddressInfoText))
            {
                builder.AddMarkupContent(47, "<span class=\"fa-solid fa-pen\"></span>");
                builder.OpenElement(48, "div");
                builder.AddContent(49, "Zimmerinformationen: ");
                builder.AddContent(50, ReservationRoom.AddressInfoText);
                builder.CloseElement();
            }

            if (!string.IsNullOrWhiteSpace(ReservationRoom.WaitingListInfoText))
            {
                builder.AddMarkupContent(51, "<span class=\"fa-solid fa-pen\"></span>");
                builder.OpenElement(52, "div");
                builder.AddContent(53, "Rechnungsinformationen: ");
                builder.AddContent(54, ReservationRoom.WaitingListInfoText);
                builder.CloseElement();
            }

            if (!string.IsNullOrWhiteSpace(ReservationRoom.ReservationInfos_JoinedString))
            {
                builder.AddMarkupContent(55, "<span class=\"fa-solid fa-info\"></span>");
                builder.OpenElement(56, "span");
                builder.AddAttribute(57, "class", "st-text-overflow-dots");
                builder.AddContent(58, "Info: ");
                builder.AddContent(59, ReservationRoom.ReservationInfos_JoinedString);
                builder.CloseElement();
            }

            // Closes the icon grid and the outer tooltip container.
            builder.CloseElement();
            builder.CloseElement();
        }

        #endregion Rendering
    }
}
