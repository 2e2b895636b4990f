/*
 * Describes one rejected import row: its row number, an error text that defaults to empty, and the
 * thermostat data read from it.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;

public class ThermostatImportInvalidDTO
{
    public string ErrorMessage { get; set; } = string.Empty;
    public int InvalidRow { get; set; }
    public ThermostatDTO ThermostatDataSet { get; set; }
}
