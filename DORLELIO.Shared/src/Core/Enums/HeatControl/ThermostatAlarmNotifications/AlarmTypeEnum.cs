/*
 * Thermostat alarm flags; All is 7, the OR of all three.
 */
namespace DORLELIO.Shared.Core.Enums.HeatControl.ThermostatAlarmNotifications;

[Flags]
public enum AlarmTypeEnum
{
    WindowOpen = 1,
    LowBattery = 2,
    OutOfOrder = 4,
    All = WindowOpen | LowBattery | OutOfOrder
}
