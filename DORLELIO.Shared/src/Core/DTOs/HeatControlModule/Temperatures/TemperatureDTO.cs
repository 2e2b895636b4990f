/*
 * Carries one reading received for a thermostat: measured temperature and humidity, receipt time,
 * target temperature, battery value, a set of device status flags and the data package as a
 * string. It also holds the thermostat itself.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using Mapster;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Temperatures;

public class TemperatureDTO : EntityDTO, IId
{
    public Guid ThermostatId { get; set; }
    /// <summary>
    /// Room type and room number are nullable, so a reading can exist without either.
    /// </summary>
    public Guid? RoomTypeId { get; set; }

    public string? RoomNumber { get; set; }
    public double MeasuredTemperature { get; set; }
    public double MeasuredHumidity { get; set; }
    public DateTime ReceivedTime { get; set; }
    public int TargetTemperature { get; set; }
    public bool WindowOpen { get; set; }
    public double Battery { get; set; }
    public bool ManualHeating { get; set; }
    public bool HighMotorConsumption { get; set; }
    public bool LowMotorConsumption { get; set; }
    public bool BrokenSensor { get; set; }
    public bool ChildLock { get; set; }
    public bool MotorCalibrationFailed { get; set; }
    public bool AttachedToBaseplate { get; set; }
    public bool DeviceOffline { get; set; }
    public string DataPackage { get; set; }

    public virtual ThermostatDTO Thermostat { get; set; }
}
