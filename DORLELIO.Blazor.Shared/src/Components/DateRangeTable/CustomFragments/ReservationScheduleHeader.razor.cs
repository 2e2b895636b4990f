/*
 * Renders the header cell for one room in a reservation schedule: a line with the room number,
 * category short name and name, followed by a small square coloured by the room's current status.
 * Clicking the square opens an interactive tooltip that lists the cascaded room statuses. Picking
 * one closes the popup, recolours the square and sends the new status to the room proxy;
 * Room.RoomStatusId is then set from the proxy's answer. Hovering the room text opens a second
 * tooltip with room details, where HTML tags are stripped from the two free texts. OnParametersSet
 * derives the selected status id and status object from Room, and rendering reads both of them.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using DORLELIO.Shared.Core.DTOs.MasterDataModule.Rooms;
using DORLELIO.Shared.MasterDataModule.Interfaces.Rooms;
using Galbelix.Blazor.Components.GalbelixComponents.Tooltip;
using Galbelix.Blazor.Enums;
using System.Text.RegularExpressions;

namespace DORLELIO.Blazor.Shared.Components.DateRangeTable.CustomFragments
{
    public class ReservationScheduleHeader : ComponentBase
    {
        /// <summary>
        /// Used only to store a status change chosen in the status popup.
        /// </summary>
        [Inject] private IRoomProxy roomProxy { get; set; }

        [Parameter]
        public RoomViewDTO Room { get; set; }

        /// <summary>
        /// Cascaded by name; it serves both as the lookup for the square's colour and as the
        /// entries of the status popup.
        /// </summary>
        [CascadingParameter(Name = "RoomStatusList")]
        public List<RoomStatusDTO> RoomStatusList { get; set; }
        /// <summary>
        /// Set by the component reference capture on the status tooltip.
        /// </summary>
        private STTooltip tooltipRef;
        /// <summary>
        /// Status whose Color paints the square; OnParametersSet leaves it unchanged when the list
        /// is missing or the room has no status id.
        /// </summary>
        private RoomStatusDTO roomStatus;
        /// <summary>
        /// Compared against each list entry to mark the selected one in the popup.
        /// </summary>
        private Guid? selectedRoomStatusId;
        /// <summary>
        /// Two-way bound to the status tooltip's visibility, so setting it to false on selection
        /// closes the popup at the next render.
        /// </summary>
        private bool isVisible = false;

        /// <summary>
        /// Concatenates three ids without separators, so each header in the table gets its own DOM
        /// id; the status square uses it as its id and the status tooltip targets it.
        /// </summary>
        private string contextMenuId => "roomId" + Room.Id.ToString() + Room.HotelId.ToString() + Room.RoomCategoryId.ToString();

        /// <summary>
        /// Runs on every parameter set, so the header follows a RoomStatusId changed by the parent.
        /// </summary>
        protected override void OnParametersSet()
        {
            selectedRoomStatusId = Room.RoomStatusId;

            if (RoomStatusList != null && selectedRoomStatusId.HasValue)
            {
                // If no entry matches, roomStatus becomes null and the square's style renders as
                // "background-color:#;".
                roomStatus = RoomStatusList.FirstOrDefault(x => x.Id == selectedRoomStatusId.Value);
            }
        }

        /// <summary>
        /// Local selection and colour are updated before the proxy call, so the square shows the
        /// new colour while the call is still pending; the event callback renders once when the
        /// call is awaited and again on completion.
        /// </summary>
        private async Task RoomStatusChangedAsync(Guid? roomStatusId)
        {
            isVisible = false;

            selectedRoomStatusId = roomStatusId.Value;

            roomStatus = RoomStatusList.FirstOrDefault(x => x.Id == selectedRoomStatusId.Value);

            // A Guid.Empty choice is not sent to the proxy, but the local selection still changes
            // to it.
            if (roomStatusId is not null && roomStatusId != Guid.Empty)
            {
                var result = await roomProxy.SetRoomStatus(Room.Id, roomStatusId.Value);

                // A non-null result keeps the chosen id on the room, and a null result clears
                // RoomStatusId.
                Room.RoomStatusId = result is not null ? roomStatusId : null;
            }
        }

        /// <summary>
        /// Sequence numbers are constants, so Blazor can match elements between renders when
        /// diffing.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "reservation-schedule-header");
            builder.AddAttribute(2, "b-0uurghjkxx");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "d-flex");
            builder.AddAttribute(5, "b-0uurghjkxx");
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "text-ellipsis");
            // This id string is built the same way as the TargetId of the details tooltip, and the
            // two must match for the hover tooltip to anchor.
            builder.AddAttribute(8, "id", "roomInfo" + Room.Id.ToString() + Room.HotelId.ToString() + Room.RoomCategoryId.ToString());
            builder.AddAttribute(9, "b-0uurghjkxx");
            builder.AddContent(10, Room.RoomNumber);
            builder.AddContent(11, " | ");
            builder.AddContent(12, Room.RoomCategory?.ShortName);
            builder.AddContent(13, " ");
            builder.AddContent(14, Room.Name);
            builder.CloseElement();
            builder.AddMarkupContent(15, "\r\n        ");
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "id", contextMenuId);
            builder.AddAttribute(18, "class", "status");
            // Color is written after a '#', so a Color of "FF0000" renders as
            // "background-color:#FF0000;".
            builder.AddAttribute(19, "style", $"background-color:#{roomStatus?.Color};");
            builder.AddAttribute(20, "b-0uurghjkxx");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(21, "\r\n\r\n");

            builder.OpenComponent<STTooltip>(22);
            builder.AddAttribute(23, "Theme", "room-status-popup");
            builder.AddAttribute(24, "Interactive", true);
            builder.AddAttribute(25, "Placement", TooltipPlacement.Right);
            builder.AddAttribute(26, "Trigger", TooltipTrigger.Click);
            builder.AddAttribute(27, "TargetId", contextMenuId);
            builder.AddAttribute(28, "visible", isVisible);
            // Writes the tooltip's own visibility changes back into isVisible, so the next render
            // passes the current state rather than a stale one.
            builder.AddAttribute(29, "visibleChanged", EventCallback.Factory.Create<bool>(this, value => isVisible = value));
            // The popup content is rebuilt on each render from RoomStatusList, so the "selected"
            // class follows selectedRoomStatusId.
            builder.AddAttribute(30, "TooltipContent", (RenderFragment<STTooltip>)(context => listBuilder =>
            {
                listBuilder.OpenElement(31, "div");
                listBuilder.AddAttribute(32, "class", "room-status-List");
                listBuilder.AddAttribute(33, "b-0uurghjkxx");
                listBuilder.AddMarkupContent(34, "<p b-0uurghjkxx>Zimmerstatus:</p>");

                foreach (var status in RoomStatusList)
                {
                    listBuilder.OpenElement(35, "div");
                    listBuilder.AddAttribute(36, "class", "room-status-List-item " + (status.Id == selectedRoomStatusId ? "selected" : ""));
                    // foreach gives each iteration its own status variable, so each entry's click
                    // handler passes its own id.
                    listBuilder.AddAttribute(37, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => RoomStatusChangedAsync(status.Id)));
                    listBuilder.AddAttribute(38, "b-0uurghjkxx");
                    listBuilder.AddContent(39, status.Name);
                    listBuilder.CloseElement();
                }

                listBuilder.CloseElement();
            }));
            builder.AddComponentReferenceCapture(40, value => tooltipRef = (STTooltip)value);
            builder.CloseComponent();
            builder.AddMarkupContent(41, "\r\n\r\n");

            // The details tooltip opens on hover and is neither interactive nor bound to
            // isVisible.
            builder.OpenComponent<STTooltip>(42);
            builder.AddAttribute(43, "Theme", "room-info-popup");
            builder.AddAttribute(44, "Placement", TooltipPlacement.Right);
            builder.AddAttribute(45, "Trigger", TooltipTrigger.MouseEnter);
            builder.AddAttribute(46, "TargetId", "roomInfo" + Room.Id.ToString() + Room.HotelId.ToString() + Room.RoomCategoryId.ToString());
            builder.AddAttribute(47, "TooltipContent", (RenderFragment<STTooltip>)(context => infoBuilder =>
            {
                infoBuilder.OpenElement(48, "div");
                infoBuilder.AddAttribute(49, "class", "room-infos");
                infoBuilder.AddAttribute(50, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(51, "<p b-0uurghjkxx>Zimmerdetails</p>\r\n            ");

                infoBuilder.OpenElement(52, "p");
                infoBuilder.AddAttribute(53, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(54, "<b b-0uurghjkxx>Kategorie:</b> ");
                infoBuilder.AddContent(55, Room.RoomCategoryName);
                infoBuilder.CloseElement();
                infoBuilder.AddMarkupContent(56, "         \r\n            ");

                infoBuilder.OpenElement(57, "p");
                infoBuilder.AddAttribute(58, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(59, "<b b-0uurghjkxx>Verfügbarkeit:</b> ab ");
                infoBuilder.AddContent(60, Room.AvailabilityStartDate);
                infoBuilder.AddContent(61, " ");
                // The end date is appended only when present; otherwise the line ends after the
                // start date.
                infoBuilder.AddContent(62, Room.AvailabilityEndDate.HasValue ? $" bis {Room.AvailabilityEndDate}" : "");
                infoBuilder.CloseElement();
                infoBuilder.AddMarkupContent(63, "\r\n            ");

                infoBuilder.OpenElement(64, "p");
                infoBuilder.AddAttribute(65, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(66, "<b b-0uurghjkxx>Größe in m²:</b> ");
                infoBuilder.AddContent(67, Room.Size);
                infoBuilder.CloseElement();
                infoBuilder.AddMarkupContent(68, "\r\n            ");

                infoBuilder.OpenElement(69, "p");
                infoBuilder.AddAttribute(70, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(71, "<b b-0uurghjkxx>Mindestbelegung:</b> ");
                infoBuilder.AddContent(72, Room.MinimumNumberOfGuests);
                infoBuilder.CloseElement();
                infoBuilder.AddMarkupContent(73, "\r\n            ");

                infoBuilder.OpenElement(74, "p");
                infoBuilder.AddAttribute(75, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(76, "<b b-0uurghjkxx>Standardbelegung:</b> ");
                infoBuilder.AddContent(77, Room.StandardNumberOfGuests);
                infoBuilder.CloseElement();
                infoBuilder.AddMarkupContent(78, "\r\n            ");

                infoBuilder.OpenElement(79, "p");
                infoBuilder.AddAttribute(80, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(81, "<b b-0uurghjkxx>Maximalbelegung:</b> ");
                infoBuilder.AddContent(82, Room.MaximumNumberOfGuests);
                infoBuilder.CloseElement();
                infoBuilder.AddMarkupContent(83, "\r\n            ");

                infoBuilder.OpenElement(84, "p");
                infoBuilder.AddAttribute(85, "b-0uurghjkxx");
                infoBuilder.AddMarkupContent(86, "<b b-0uurghjkxx>Zustellbetten:</b> ");
                infoBuilder.AddContent(87, Room.MaximumExtraBeds);
                infoBuilder.CloseElement();

                // The description paragraph is written only when the text has non-whitespace
                // content.
                if (!string.IsNullOrWhiteSpace(Room.ConfirmationText))
                {
                    infoBuilder.OpenElement(88, "p");
                    infoBuilder.AddAttribute(89, "b-0uurghjkxx");
                    infoBuilder.AddMarkupContent(90, "<b b-0uurghjkxx>Beschreibungstext:</b> ");
                    // Tags are removed by a non-greedy match, so "<b>Balkon</b> mit Blick" becomes
                    // "Balkon mit Blick". Entities such as "&amp;" stay as written.
                    infoBuilder.AddContent(91, Regex.Replace(Room.ConfirmationText, "<.*?>", string.Empty));
                    infoBuilder.CloseElement();
                }

                if (!string.IsNullOrWhiteSpace(Room.InternalSalesText))
                {
                    infoBuilder.OpenElement(92, "p");
                    infoBuilder.AddAttribute(93, "b-0uurghjkxx");
                    infoBuilder.AddMarkupContent(94, "<b b-0uurghjkxx>Interner Verkaufstext:</b> ");
                    // Same tag stripping as for the description text.
                    infoBuilder.AddContent(95, Regex.Replace(Room.InternalSalesText, "<.*?>", string.Empty));
                    infoBuilder.CloseElement();
                }

                infoBuilder.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
