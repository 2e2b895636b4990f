/*
 * Describes a room type: checkout temperature, preheat time, summer and market-code switches, the
 * manual-heating auto reset, and its linked heating profiles and market codes. Both link lists
 * start empty, so they are non-null after construction.
 */
using System.ComponentModel.DataAnnotations;
using DORLELIO.Shared.Core.DTOs.Base;
using DORLELIO.Shared.Core.Interfaces;
using DORLELIO.Shared.Services.Localization.Shared.Attributes;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.RoomTypes;

public class RoomTypeDTO : EntityDTO, IId
{
    [Required(ErrorMessage = "Feld darf nicht leer sein.")]
    public string Name { get; set; }

    public bool CheckInDriven { get; set; }

    public int? TemperatureCheckout { get; set; }

    public TimeSpan? PreheatHours { get; set; }

    public bool SummerMode { get; set; }

    public bool MarketCodes { get; set; }

    public bool AutoResetManualHeatingIsEnabled { get; set; }

    public TimeSpan? AutoResetAfter { get; set; }
    /// <summary>
    /// A null AutoResetAfter reads as 02:00 on DateTime.MinValue without being stored; setting
    /// keeps only the time of day.
    /// </summary>
    public DateTime? AutoResetAfter2 { get => AutoResetAfter == null ? DateTime.MinValue.AddHours(2) : DateTime.MinValue.Add((TimeSpan)AutoResetAfter); set => AutoResetAfter = value == null ? null : value.Value.TimeOfDay; }
    [LocalizeChild]
    public virtual List<RoomTypeHeatingProfileDTO> RoomTypeHeatingProfiles { get; set; } = new List<RoomTypeHeatingProfileDTO>();
    
    [LocalizeChild]
    public virtual List<RoomTypeMarketCodeDTO> RoomTypeMarketCodes { get; set; } = new List<RoomTypeMarketCodeDTO>();
}
