/*
 * Code-behind for a Blazor modal that edits a scheduler appointment passed in as a parameter. On
 * parameter set it builds an EditContext over that appointment, copies Start and End into separate
 * date and time fields, and applies the visibility CSS classes for the all-day and until controls.
 * The calendar and color handlers keep the appointment color matched to its calendar unless a
 * custom color was picked, in which case a dialog asks whether to keep it. Closing returns the
 * edited appointment, a cancel result, or the string "DeleteEvent" through the cascaded modal
 * instance.
 */
using Blazored.Modal;
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using DORLELIO.Blazor.Shared.Interfaces;
using DORLELIO.Blazor.Shared.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.Enums;
using Telerik.Blazor.Components;

namespace DORLELIO.Blazor.Shared.Modals
{
    public partial class AppointmentEdit
    {
        [Inject]
        private IDialogService dialogService { get; set; }

        [CascadingParameter] public BlazoredModalInstance ModalInstance { get; set; }

        [Parameter]
        public TelerikSchedulerAppointment Appointment { get; set; }

        [Parameter]
        public List<CalendarResource> Calendars { get; set; }

        /// <summary>
        /// Gives the form a non-null context until OnParametersSetAsync replaces it with one bound
        /// to the real appointment.
        /// </summary>
        private EditContext editContext { get; set; } = new EditContext(new TelerikSchedulerAppointment());

        /// <summary>
        /// These class strings switch between "" and "visible-hidden" to show or hide the time
        /// inputs and the until input.
        /// </summary>
        private string timeClass = "";

        private string untilClass = "visible-hidden";

        /// <summary>
        /// Only ColorChanged sets this, and nothing here resets it, so after one manual pick every
        /// later calendar change brings up the prompt.
        /// </summary>
        private bool customColor = false;

        private bool imBelegungsplanAnzeigen = false;

        protected override async Task OnParametersSetAsync()
        {
            await Task.Run(() =>
            {
                // The context wraps the same Appointment instance that the handlers change and
                // OnClose returns.
                editContext = new EditContext(Appointment);

                // Both fields of each pair hold the full DateTime; OnClose keeps only the date
                // part of one and the time part of the other.
                dateStart = Appointment.Start;
                timeStart = Appointment.Start;
                dateEnd = Appointment.End;
                timeEnd = Appointment.End;

                // Calling the handlers with the current flags sets the CSS classes to match the
                // loaded appointment.
                AllDayChanged(Appointment.IsAllDay);
                UntilChanged(Appointment.UseUntil);
            });
        }

        private void AllDayChanged(bool isAllDay)
        {
            Appointment.IsAllDay = isAllDay;

            if (isAllDay)
            {
                timeClass = "visible-hidden";
                return;
            }

            timeClass = "";
        }

        private const string colorChangedPopupTitle = "Farbe wählen";

        private MarkupString colorChangedPopupMessage =
            (MarkupString)("Die Farbe für den Termin wurde in eine Sonderfarbe gewechselt. Soll die Sonderfarbe nach dem Kaldenderwechsel beibehalten werden? <br />" +
            "(Bei Klick auf Nein wird die Standardfarbe des Kalenders wieder hergestellt)");

        private DateTime dateStart = DateTime.Now;
        private DateTime dateEnd = DateTime.Now;
        private DateTime timeStart = DateTime.Now;
        private DateTime timeEnd = DateTime.Now;

        private async void CalendarChanged(string calendar)
        {
            Console.WriteLine("CalendarChanged: " + calendar);
            Console.WriteLine("CustomColor: " + customColor.ToString());
            
            if (customColor)
            {
                var result = await dialogService.ShowOrPromptNoCancelAsync(
                    colorChangedPopupTitle,
                    colorChangedPopupMessage,
                    "Ja",
                    "Nein");


                Console.WriteLine("selection: " +result);

                // A null answer returns before the calendar is assigned, so the appointment keeps
                // its old calendar.
                if (result == null) return;

                if (result == false)
                {
                    // First throws if no calendar's Value matches. The leading '#' is stripped, so
                    // "#FF0000" is stored as "FF0000".
                    string newColor = Calendars.Where(x => x.Value.Equals(calendar)).First().Color;
                    Console.WriteLine("Kalenderfarbe verwenden");
                    Console.WriteLine("newColor: " + newColor);
                    Appointment.Color = newColor.Replace("#", string.Empty);
                }

                if (result == true)
                {
                    Console.WriteLine("Custom Farbe verwenden");
                }
            }
            else
            {
                string calendarColor = Calendars.Where(x => x.Value.Equals(calendar)).First().Color;

                Console.WriteLine("newColor: " + calendarColor);

                Appointment.Color = calendarColor.Replace("#", string.Empty);
            }

            // Runs only after the dialog has been answered, or right away when no custom color is
            // set.
            Appointment.Calendar = calendar;
        }

        private void ColorChanged(string color)
        {
            Console.WriteLine("ColorChanged: " + color);

            customColor = true;
            Appointment.Color = color;
        }

        private void UntilChanged(bool useUntil)
        {
            Appointment.UseUntil = useUntil;

            if (useUntil)
            {
                untilClass = "";
                // MinValue marks an unset end date, so the first time it is switched on it is
                // filled with the current time.
                if (Appointment.Until == DateTime.MinValue)
                {
                    Appointment.Until = DateTime.Now;
                }
            }
            else
            {
                untilClass = "visible-hidden";
                Appointment.Until = DateTime.MinValue;
            }
        }

        async Task OnClose(bool save)
        {
            if (save)
            {
                // If validation fails, the modal stays open and Start and End are left unchanged.
                if (!editContext.Validate()) return;

                // The picked date's midnight plus the time field's time of day: a date at 00:00
                // and a time of 14:30 give that date at 14:30.
                Appointment.Start = dateStart.Date.Add(timeStart.TimeOfDay);
                Appointment.End = dateEnd.Date.Add(timeEnd.TimeOfDay);

                await ModalInstance.CloseAsync(ModalResult.Ok(Appointment));
            }
            else
            {
                await ModalInstance.CloseAsync(ModalResult.Cancel());
            }
        }

        async Task OnDelete()
        {
            // The result is Ok with a string instead of the appointment, so the caller has to
            // check what the payload is to tell a delete from a save.
            await ModalInstance.CloseAsync(ModalResult.Ok("DeleteEvent"));
        }
    }
}
