/*
 * Carries the raw bytes of a thermostat import in Data.
 */
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;
using Mapster;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Thermostats;

public class ThermostatImportDTO : EntityDTO, IId
{
    public byte[] Data { get; set; }
}
