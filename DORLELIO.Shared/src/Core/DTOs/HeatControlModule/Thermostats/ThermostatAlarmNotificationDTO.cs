/*
 * Records an alarm state for one thermostat: which alarms are set, the recipient address, when it
 * was determined, and, once they happen, when it was sent and fixed. The three alarm booleans read
 * and write the Alarms flags field through SetAlarmFlag.
 */
using Blazored.LocalStorage;
using DORLELIO.Shared.Core.Enums.HeatControl.ThermostatAlarmNotifications;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;

public class ThermostatAlarmNotificationDTO : EntityDTO, IId
{
    public Guid ThermostatId { get; set; }

    public ThermostatDTO Thermostat { get; set; }

    public AlarmTypeEnum Alarms { get; set; }

    public string? AlarmRecipientEmail { get; set; }
    public DateTime Determined { get; set; }

    public DateTime? Sent { get; set; }

    public DateTime? Fixed { get; set; }
    public bool WindowOpenAlarm { get => (this.Alarms & AlarmTypeEnum.WindowOpen) == AlarmTypeEnum.WindowOpen; set => this.SetAlarmFlag(AlarmTypeEnum.WindowOpen, value); }
    public bool LowBatteryAlarm { get => (this.Alarms & AlarmTypeEnum.LowBattery) == AlarmTypeEnum.LowBattery; set => this.SetAlarmFlag(AlarmTypeEnum.LowBattery, value); }
    public bool OutOfOrderAlarm { get => (this.Alarms & AlarmTypeEnum.OutOfOrder) == AlarmTypeEnum.OutOfOrder; set => this.SetAlarmFlag(AlarmTypeEnum.OutOfOrder, value); }

    /// <summary>
    /// Setting ORs the flag in. Clearing ANDs with 7 minus the flag's value, removing that bit and
    /// any bit above the low three.
    /// </summary>
    private void SetAlarmFlag(AlarmTypeEnum alarmType, bool value)
    {
        if (value)
        {
            this.Alarms |= alarmType;
        }
        else
        {
            int mask = 7 - (int)alarmType;
            this.Alarms = (AlarmTypeEnum)((int)this.Alarms & mask);
        }
    }
}
