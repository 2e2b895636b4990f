/*
 * Renders a calendar for a date range as markup, one block per month from the month of DateFrom
 * through the month of DateTo. Each block holds a month-and-year heading, a row of weekday labels
 * and a list of day cells. Days that fall inside the range get the "active" class. Nothing is
 * stored between renders; every render rebuilds the whole tree from the two parameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;

namespace DORLELIO.Blazor.Shared.Components
{
    public class STCalenderView : ComponentBase
    {
        /// <summary>
        /// The seven labels run Monday to Sunday; the day list starts with one empty cell per
        /// weekday before the first, so each day lines up with its label.
        /// </summary>
        private List<string> dayOfWeek = new()
        {
            "Mo",
            "Di",
            "Mi",
            "Do",
            "Fr",
            "Sa",
            "So",
        };

        [Inject]
        public ILogger<STCalenderView> Logger { get; set; } = default!;

        /// <summary>
        /// Only the year and month choose the first month shown; the date without its time is the
        /// first highlighted day.
        /// </summary>
        [Parameter]
        public DateTime DateFrom { get; set; }

        [Parameter]
        public DateTime DateTo { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "st-calendar-view");
            builder.AddAttribute(2, "b-ko5ciq9lv7");

            // Years and months are walked in order, clipped at both ends. For example, 2023-11-15
            // to 2024-02-03 gives Nov and Dec 2023, then Jan and Feb 2024. If DateTo comes before
            // DateFrom, no month is produced and only the outer div is rendered.
            for (int year = DateFrom.Year; year <= DateTo.Year; year++)
            {
                int firstMonth = year == DateFrom.Year ? DateFrom.Month : 1;
                int lastMonth = year == DateTo.Year ? DateTo.Month : 12;

                for (int month = firstMonth; month <= lastMonth; month++)
                {
                    var firstOfMonth = new DateTime(year, month, 1);
                    int daysInMonth = DateTime.DaysInMonth(year, month);

                    // Wraps one month; it is closed after the day list, so heading, labels and
                    // days stay grouped.
                    builder.OpenElement(3, "div");
                    builder.AddAttribute(4, "b-ko5ciq9lv7");

                    builder.OpenElement(5, "div");
                    builder.AddAttribute(6, "class", "month-year");
                    builder.AddAttribute(7, "b-ko5ciq9lv7");
                    // The invariant culture fixes the month name regardless of the current
                    // culture.
                    builder.AddContent(8, firstOfMonth.ToString("MMMM", CultureInfo.InvariantCulture));
                    builder.AddContent(9, " -  ");
                    builder.AddContent(10, firstOfMonth.Year);
                    builder.CloseElement();

                    // Whitespace between the blocks.
                    builder.AddMarkupContent(11, "\r\n\r\n                ");

                    builder.OpenElement(12, "ul");
                    builder.AddAttribute(13, "class", "weekdays");
                    builder.AddAttribute(14, "b-ko5ciq9lv7");
                    foreach (string dayName in dayOfWeek)
                    {
                        builder.OpenElement(15, "li");
                        builder.AddAttribute(16, "b-ko5ciq9lv7");
                        builder.AddContent(17, dayName);
                        builder.CloseElement();
                    }
                    builder.CloseElement();

                    builder.AddMarkupContent(18, "\r\n\r\n                ");

                    builder.OpenElement(19, "ul");
                    builder.AddAttribute(20, "class", "days");
                    builder.AddAttribute(21, "b-ko5ciq9lv7");
                    // One empty cell per weekday before the first, Monday first as the labels run.
                    for (int blank = 0; blank < ((int)firstOfMonth.DayOfWeek + 6) % 7; blank++)
                    {
                        // DayOfWeek counts from Sunday as 0, so shifting by 6 mod 7 counts from
                        // Monday. A month starting on Friday (5) gets (5+6)%7 = 4 blanks, and one
                        // starting on Sunday gets 6.
                        builder.OpenElement(29, "li");
                        builder.AddAttribute(30, "b-ko5ciq9lv7");
                        builder.CloseElement();
                    }
                    for (int day = 1; day <= daysInMonth; day++)
                    {
                        var date = new DateTime(year, month, day);
                        // DateFrom and DateTo are compared without their time of day, so both
                        // their own days are highlighted.
                        if (date >= DateFrom.Date && date <= DateTo.Date)
                        {
                            // Highlighted and plain days use separate sequence numbers, so the
                            // renderer's diff treats them as distinct branches.
                            builder.OpenElement(22, "li");
                            builder.AddAttribute(23, "class", "active");
                            builder.AddAttribute(24, "b-ko5ciq9lv7");
                            builder.AddContent(25, day);
                            builder.CloseElement();
                        }
                        else
                        {
                            builder.OpenElement(26, "li");
                            builder.AddAttribute(27, "b-ko5ciq9lv7");
                            builder.AddContent(28, day);
                            builder.CloseElement();
                        }
                    }
                    // Closes the day list, then the month wrapper.
                    builder.CloseElement();

                    builder.CloseElement();
                }
            }

            // Closes the outer container opened before the loops.
            builder.CloseElement();
        }
    }
}
