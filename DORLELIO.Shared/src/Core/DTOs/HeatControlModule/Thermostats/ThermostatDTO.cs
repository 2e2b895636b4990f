/*
 * Describes one thermostat: serial number and device identifiers checked by patterns, its room and
 * room type, alarm flags, last reported status, and the current and next switching state. Several
 * read-only properties derive display values from the stored ones. ResetManualHeatingDateTime
 * joins and splits the separate date and time fields used for the manual-heating reset.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;
using DORLELIO.Shared.Core.Enums.HeatControl.ThermostatAlarmNotifications;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using Mapster;
using Microsoft.AspNetCore.Components.Forms;
using System.ComponentModel.DataAnnotations;


namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;

public class ThermostatDTO : EntityDTO, IId
{
    /// <summary>
    /// These thresholds are public for use by other code; nothing in this class reads them.
    /// </summary>
    public const double BatteryLowThreshold = 2.4;
    public const int BatteryLowHoursThreshold = 24;
    public const int OutOfOrderHoursThreshold = 24;
    public const int WindowOpenHoursThreshold = 2;

    /// <summary>
    /// The pattern matches exactly 14 letters or digits. As with the hex patterns below, a null or
    /// empty value passes, since the regular expression attribute does not check those.
    /// </summary>
    [RegularExpression("^([0-9A-Za-z]{14})$", ErrorMessage = "Es werden 14 alphanumerische Zeichen erwartet")]
    public string? SerialNumber { get; set; }

    [RegularExpression("^([0-9A-Fa-f]{16})$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: 1234567890ABCDEF")]
    public string? DeviceEUI { get; set; }

    [RegularExpression("^([0-9A-Fa-f]{16})$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: 1234567890ABCDEF")]
    public string? AppEUI { get; set; }

    [RegularExpression("^([0-9A-Fa-f]{32})$", ErrorMessage = "Die Angabe entspricht nicht dem erforderlichen Format: 1234567890ABCDEF1234567890ABCDEF")]
    public string? AppKey { get; set; }
    public string? DeviceType { get; set; }
    public string? ThermostatName { get; set; }
    public RoomTypeDTO? RoomType { get; set; }
    public Guid? RoomTypeId { get; set; }
    public bool HotelRoom { get; set; }
    public string? RoomNumber { get; set; }
    public Guid? RoomId { get; set; }
    public AlarmTypeEnum Alarms { get; set; }
    public DateTime? LastSeen { get; set; }
    public double? Battery { get; set; }
    public bool? WindowOpen { get; set; }
    public int? DevSNR { get; set; }
    public int? ManualHeatingTemperature { get; set; }
    public DateTime? LastSwitchTime { get; set; }
    public string? CurrentState { get; set; }
    public int? CurrentTargetTemperature { get; set; }
    /// <summary>
    /// A set manual temperature wins: manual 24 and current 20 give 24, and a null manual value
    /// gives the current value.
    /// </summary>
    public int? CurrentTargetTemperatureEffective => this.ManualHeatingTemperature.HasValue ? this.ManualHeatingTemperature.Value : this.CurrentTargetTemperature;
    public double? CurrentTemperature { get; set; }
    public DateTime? NextSwitchTime { get; set; }
    /// <summary>
    /// Formats as day.month.year hours:minutes in 24-hour form, or returns an empty string when no
    /// time is set.
    /// </summary>
    public string NextSwitchTimeFormatted => this.NextSwitchTime != null ? this.NextSwitchTime?.ToString("dd.MM.yyyy HH:mm") : "";
    public int? NextTargetTemperature { get; set; }
    public string? NextState { get; set; }
    public string? ErrorMessage { get; set; }
    public DateTime? ResetManualHeatingDateTime
    {
        get
        {
            // Returns null unless both parts are set. Otherwise it adds the time part's time of
            // day to the date part's date.
            if (this.ResetManualHeatingDate == null || this.ResetManualHeatingTime == null)
                return null;

            return Convert.ToDateTime(this.ResetManualHeatingDate.Value.Date).Add(this.ResetManualHeatingTime.Value.TimeOfDay);
        }
        set
        {
            // Setting splits the value: the date goes to ResetManualHeatingDate and the time of
            // day is kept on DateTime.MinValue, so 18:30 of any day stores 18:30 as the time.
            this.ResetManualHeatingDate = value == null ? null : value.Value.Date;
            this.ResetManualHeatingTime = value == null ? null : DateTime.MinValue.Add(value.Value.TimeOfDay);
        }
    }
    public DateTime? ResetManualHeatingDate { get; set; }
    public DateTime? ResetManualHeatingTime { get; set; }

}
