using System.ComponentModel;

namespace DORLELIO.Shared.Core.Enums.EventmanagerModule;

/// <summary>
/// Event-Raummiete
/// </summary>
public enum RentalCalculationTyp
{
    /// <summary>
    /// nach stunden
    /// </summary>
    [Description("nach stunden")]
    Hourly,

    /// <summary>
    /// pauschal
    /// </summary>
    [Description("pauschal")]
    FixedRate
}
