/*
 * Models a scheduler appointment: start, end and creation times, display text and colors, calendar
 * type and recurrence data. Start and Title carry Required attributes, and Start and End carry
 * Range attributes bounding them to a fixed span, checked by data-annotation validation. Most
 * strings default to empty, while RecurrenceExceptions and the nullable dates start null.
 */
using DORLELIO.Shared.Core.Enums;
using DORLELIO.Shared.Core.Enums.ScheduleModule.Appointments;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Blazor.Shared.Models;

public class TelerikSchedulerAppointment
{
	public Guid Uid { get; set; }

	[Required(ErrorMessage = "Feld darf nicht leer sein.")]
	[Range(typeof(DateTime), "1/1/1999", "1/12/2050", ErrorMessage = "Value for {0} must be between {1:dd MMM yyyy} and {2:dd MMM yyyy}")]
	public DateTime Start { get; set; }

	[Range(typeof(DateTime), "1/1/1999", "1/12/2050", ErrorMessage = "Value for {0} must be between {1:dd MMM yyyy} and {2:dd MMM yyyy}")]
	public DateTime End { get; set; }
    public DateTime Created { get; set; }
    public DateTime? PreEditStart { get; set; }
    public bool IsAllDay { get; set; }
    public bool Selected { get; set; }

    public string Uri { get; set; } = "";
	[Required(ErrorMessage = "Feld darf nicht leer sein.")]
	public string Title { get; set; } = "";
	public string Description { get; set; } = "";
	public string Location { get; set; } = "";
	public string Calendar { get; set; } = "";
	public string Color { get; set; } = "";
	public string FontColor { get; set; } = "";
	public string IconSuffix { get; set; } = "";
    public CalendarType Type { get; set; }
    public string RecurrenceRule { get; set; } = "";
    public EventRecurrenceType RecurrenceType { get; set; }
    public bool UseUntil { get; set; } = false;
    public DateTime? Until { get; set; }
    public List<DateTime> RecurrenceExceptions { get; set; }
    public Guid RecurrenceId { get; set; }
    public DateTime? OrigRecurrenceId { get; set; }
    public int Sequence { get; set; }

    /// <summary>
    /// MemberwiseClone copies field values, so the copy shares the same RecurrenceExceptions list;
    /// changing that list through one object changes it for the other.
    /// </summary>
    public TelerikSchedulerAppointment ShallowCopy()
    {
        return (TelerikSchedulerAppointment) MemberwiseClone();
    }
}
