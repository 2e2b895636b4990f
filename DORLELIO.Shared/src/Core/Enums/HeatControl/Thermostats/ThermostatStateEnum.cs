namespace DORLELIO.Shared.Core.Enums.HeatControl.Thermostats;

/// <summary>
/// ThermostatStateEnum
/// </summary>
public enum ThermostatStateEnum
{
    /// <summary>
    /// Not defined
    /// </summary>
    NotDefined = 0,
    /// <summary>
    /// Standard
    /// </summary>
    Standard = 1,
    /// <summary>
    /// Auschecken
    /// </summary>
    Checkout = 2,
    /// <summary>
    /// Eingecheckt
    /// </summary>
    Eingecheckt = 3,
    /// <summary>
    /// Nachtabsenkung
    /// </summary>
    Nachtabsenkung = 4,
}
