/*
 * Describes a heating profile: a daily heating window, temperature settings and the weekdays it
 * applies to. The window is stored as nullable TimeSpan values, with DateTime mirrors for editors
 * that bind to dates. The weekdays live in one bit field, WeekDays. The seven day properties read
 * and write it through SetWeekDayFlag, and GetWeekDays renders it as text.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Serialization;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;
using DORLELIO.Shared.Core.Interfaces;
using Mapster;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.HeatingProfiles;

public class HeatingProfileDTO : EntityDTO, IId
{
    public string ProfileName { get; set; }

    public TimeSpan? HeatingStart { get; set; }

    public TimeSpan? HeatingEnd { get; set; }
    /// <summary>
    /// Mirrors HeatingStart as a DateTime on the date of DateTime.MinValue, so 06:30 reads as 06:30
    /// on that day. Setting keeps only the time of day and drops the date, and null clears the
    /// TimeSpan.
    /// </summary>
    public DateTime? HeatingStart2 { get => HeatingStart == null ? null : DateTime.MinValue.Add((TimeSpan)HeatingStart); set => HeatingStart = value == null ? null : value.Value.TimeOfDay; }
    public DateTime? HeatingEnd2 { get => HeatingEnd == null ? null : DateTime.MinValue.Add((TimeSpan)HeatingEnd); set => HeatingEnd = value == null ? null : value.Value.TimeOfDay; }
    public int? TemperatureHeating { get; set; }

    public int? TemperatureMin { get; set; }

    public int? TemperatureMax { get; set; }

    public bool ValidDays { get; set; }

    /// <summary>
    /// Bit n matches DayOfWeek value n, so Sunday is bit 0 and Saturday is bit 6; 127 sets all
    /// seven days.
    /// </summary>
    public int WeekDays { get; set; } = 0b1111111; // bis Bit 6 gesetzt sind (MTWTFSS)

    /// <summary>
    /// Each day getter tests only its own bit; Monday is 1 &lt;&lt; 1 = 2, Sunday is 1 &lt;&lt; 0 =
    /// 1.
    /// </summary>
    public bool Monday { get => (this.WeekDays & (1 << (int)DayOfWeek.Monday)) == (1 << (int)DayOfWeek.Monday); set => this.SetWeekDayFlag(DayOfWeek.Monday, value); }
    public bool Tuesday { get => (this.WeekDays & (1 << (int)DayOfWeek.Tuesday)) == (1 << (int)DayOfWeek.Tuesday); set => this.SetWeekDayFlag(DayOfWeek.Tuesday, value); }
    public bool Wednesday { get => (this.WeekDays & (1 << (int)DayOfWeek.Wednesday)) == (1 << (int)DayOfWeek.Wednesday); set => this.SetWeekDayFlag(DayOfWeek.Wednesday, value); }
    public bool Thursday { get => (this.WeekDays & (1 << (int)DayOfWeek.Thursday)) == (1 << (int)DayOfWeek.Thursday); set => this.SetWeekDayFlag(DayOfWeek.Thursday, value); }
    public bool Friday { get => (this.WeekDays & (1 << (int)DayOfWeek.Friday)) == (1 << (int)DayOfWeek.Friday); set => this.SetWeekDayFlag(DayOfWeek.Friday, value); }
    public bool Saturday { get => (this.WeekDays & (1 << (int)DayOfWeek.Saturday)) == (1 << (int)DayOfWeek.Saturday); set => this.SetWeekDayFlag(DayOfWeek.Saturday, value); }
    public bool Sunday { get => (this.WeekDays & (1 << (int)DayOfWeek.Sunday)) == (1 << (int)DayOfWeek.Sunday); set => this.SetWeekDayFlag(DayOfWeek.Sunday, value); }

    /// <summary>
    /// Mapster skips this list when it maps into this DTO.
    /// </summary>
    [Mapster.AdaptIgnore(MemberSide.Destination)]
    public virtual List<RoomTypeHeatingProfileDTO> RoomTypeHeatingProfiles { get; set; }

    private void SetWeekDayFlag(DayOfWeek dayOfWeek, bool value)
    {
        // Clearing ANDs with 127 minus the day's bit: Wednesday gives flag 8 and mask 119, so 127
        // becomes 119. Any bits above bit 6 are dropped as well.
        int flag = 1 << (int)dayOfWeek;
        int mask = 127 - flag;
        this.WeekDays = value ? this.WeekDays | flag : this.WeekDays & mask;
    }
    public string GetWeekDays
    {
        get
        {
            // Lists days Monday first, with "---" for days not set; only Monday and Friday set
            // gives "Mo, ---, ---, ---, Fr, ---, ---".
            var items = new List<string>();

            items.Add(this.Monday == true ? "Mo" : "---");
            items.Add(this.Tuesday == true ? "Di" : "---");
            items.Add(this.Wednesday == true ? "Mi" : "---");
            items.Add(this.Thursday == true ? "Do" : "---");
            items.Add(this.Friday == true ? "Fr" : "---");
            items.Add(this.Saturday == true ? "Sa" : "---");
            items.Add(this.Sunday == true ? "So" : "---");

            return string.Join(", ", items);
        }
    }
}
