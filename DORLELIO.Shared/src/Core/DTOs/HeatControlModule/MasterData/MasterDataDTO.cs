/*
 * Holds master settings for alarm notifications: a recipient e-mail address checked by a pattern,
 * switches for feast days and manual operation, and the enabled alarm kinds. The three alarm
 * booleans are views on the Alarms flags field and change it through SetAlarmFlag.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Enums.HeatControl.ThermostatAlarmNotifications;
using DORLELIO.Shared.Core.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.MasterData;

public class MasterDataDTO : EntityDTO, IId
{
    [RegularExpression(@"^[a-zA-Z0-9_.+-]+@[a-zA-Z0-9-]+.[a-zA-Z0-9-.]+$", ErrorMessage = "Entspricht nicht den Vorgaben einer E-mail Adresse.")]
    public string AlarmRecipientEmail { get; set; }
    public bool WindowOpenAlarmIsEnabled { get => (this.Alarms & AlarmTypeEnum.WindowOpen) == AlarmTypeEnum.WindowOpen; set => this.SetAlarmFlag(AlarmTypeEnum.WindowOpen, value); }
    public bool LowBatteryAlarmIsEnabled { get => (this.Alarms & AlarmTypeEnum.LowBattery) == AlarmTypeEnum.LowBattery; set => this.SetAlarmFlag(AlarmTypeEnum.LowBattery, value); }
    public bool OutOfOrderAlarmIsEnabled { get => (this.Alarms & AlarmTypeEnum.OutOfOrder) == AlarmTypeEnum.OutOfOrder; set => this.SetAlarmFlag(AlarmTypeEnum.OutOfOrder, value); }
    public bool AssignFeastdaysIsEnabled { get; set; }
    public bool ManualOperationIsEnabled { get; set; }

    public AlarmTypeEnum Alarms { get; set; }

    /// <summary>
    /// Setting ORs the flag in. Clearing ANDs with 7 minus the flag's value, which removes that bit
    /// and any bit above the low three; a flag of value 2 gives mask 5.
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
