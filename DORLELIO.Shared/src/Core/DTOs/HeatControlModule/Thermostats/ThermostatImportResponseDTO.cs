/*
 * Sums up a thermostat import: a count of successful rows and separate lists of failed and
 * duplicate rows, both starting empty.
 */
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Core.DTOs.Base;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;

public class ThermostatImportResponseDTO
{
    public int Successful { get; set; }
    public List<ThermostatImportInvalidDTO> Failures { get; set; } = new List<ThermostatImportInvalidDTO>();
    public List<ThermostatImportInvalidDTO> Duplicates { get; set; } = new List<ThermostatImportInvalidDTO>();
}
